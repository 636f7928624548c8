// Stands in for SmartAssembly's (Redgate obfuscator) SmartAssembly.Attributes.DoNotPruneTypeAttribute,
// a marker that keeps a type from being pruned. It has no effect here.
using System;

namespace SmartAssembly.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Delegate)]
    public sealed class DoNotPruneTypeAttribute : Attribute
    {
    }
}
