/*
 * Fixed identifiers for the five top-level account types, held as public instance fields. Each
 * field is built once per instance when it is constructed.
 */
using System;

namespace PacketParser.DefaultsCoding
{
    /// <summary>
    /// Being writable fields, a value changed on one instance leaves other instances and newly
    /// constructed ones with the original Guid.
    /// </summary>
    public class HesabTypeDefults
    {
        /// <summary>
        ///  ae8ae7f6-1c10-41c8-8e49-2f828a0eb78f
        /// </summary>
        public Guid Darayi = new Guid("ae8ae7f6-1c10-41c8-8e49-2f828a0eb78f");
        /// <summary>
        /// 72186d97-5a74-490d-a379-ff45948cb4a2
        /// </summary>
        public Guid Bedehi = new Guid("72186d97-5a74-490d-a379-ff45948cb4a2");
        /// <summary>
        /// e14b72ae-b29d-402c-b710-bebad6f39970
        /// </summary>
        public Guid Sarmaye = new Guid("e14b72ae-b29d-402c-b710-bebad6f39970");
        /// <summary>
        /// ed6566ab-12a0-46ec-b1f4-409446798b8f
        /// </summary>
        public Guid HesabhayeSoodoZiani = new Guid("ed6566ab-12a0-46ec-b1f4-409446798b8f");
        /// <summary>
        /// 048190e8-f37b-464b-a15a-4d035195b2f4
        /// </summary>

        public Guid HesabHayeEntezami = new Guid("048190e8-f37b-464b-a15a-4d035195b2f4");
    }
}
