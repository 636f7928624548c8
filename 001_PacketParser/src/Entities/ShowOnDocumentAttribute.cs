using System;

namespace PacketParser.Entities
{
    /// <summary>
    /// Marks an enum to be listed in the documentation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum)]
    public class ShowOnDocumentAttribute : Attribute
    {
    }
}
