/*
 * Fixed identifiers for the twelve account groups, exposed as read-only instance properties that
 * build a new Guid from a constant string on every read. Because nothing is stored, these values
 * cannot be changed by callers, unlike the field-based defaults in the same namespace. Comparison
 * is by value, so a Guid read from one instance equals the same property read from any other
 * instance.
 */
using System;

namespace PacketParser.DefaultsCoding
{
    /// <summary>
    /// Guid parsing ignores hex letter case, so the uppercase strings in HesabSanati and Other
    /// match their lowercase summaries. For example, new
    /// Guid("A8A9D9A3-8FC8-4AD7-B7AB-1897514996BB") equals new
    /// Guid("a8a9d9a3-8fc8-4ad7-b7ab-1897514996bb"), and ToString() returns the lowercase form.
    /// </summary>
    public class HesabGroupDefaults
    {
        /// <summary>
        /// 46d83ac6-c6a3-46af-af9d-86f9da313f01
        /// </summary>
        public Guid PersonsAndCompany { get { return new Guid("46d83ac6-c6a3-46af-af9d-86f9da313f01"); } }
        /// <summary>
        /// eb705e6b-ae05-46ba-a8d7-d3028755af0b
        /// </summary>
        public Guid DarayiJari { get { return new Guid("eb705e6b-ae05-46ba-a8d7-d3028755af0b"); } }
        /// <summary>
        /// 4967d380-73c4-4176-8721-a8315e4b244f
        /// </summary>
        public Guid DarayiGheyreJari { get { return new Guid("4967d380-73c4-4176-8721-a8315e4b244f"); } }
        /// <summary>
        /// 5a96050a-0bc3-46bc-ab3a-df246c24a527
        /// </summary>
        public Guid BedehiJari { get { return new Guid("5a96050a-0bc3-46bc-ab3a-df246c24a527"); } }
        /// <summary>
        /// fbed111d-619f-4ba7-8927-98e85b649e77
        /// </summary>
        public Guid BedehiGheyreJari { get { return new Guid("fbed111d-619f-4ba7-8927-98e85b649e77"); } }
        /// <summary>
        /// efb3cee6-32e9-4553-b814-51514533140b
        /// </summary>
        public Guid HoghooghSahebanSaham { get { return new Guid("efb3cee6-32e9-4553-b814-51514533140b"); } }
        /// <summary>
        /// 59bebab6-83c1-4d55-9642-1184bc100ba8
        /// </summary>
        public Guid Hazine { get { return new Guid("59bebab6-83c1-4d55-9642-1184bc100ba8"); } }
        /// <summary>
        /// e410b731-ebd8-45ec-85c9-ad819452799a
        /// </summary>
        public Guid Daramad { get { return new Guid("e410b731-ebd8-45ec-85c9-ad819452799a"); } }
        /// <summary>
        /// 7d68da56-893c-4a11-95ed-a91c7078fa63
        /// </summary>
        public Guid HesabEntezami { get { return new Guid("7d68da56-893c-4a11-95ed-a91c7078fa63"); } }
        /// <summary>
        /// 780273e0-d82d-4642-bca7-25209c025c96
        /// </summary>
        public Guid TarafHesabEntezami { get { return new Guid("780273e0-d82d-4642-bca7-25209c025c96"); } }
        /// <summary>
        /// a8a9d9a3-8fc8-4ad7-b7ab-1897514996bb
        /// </summary>
        public Guid HesabSanati { get { return new Guid("A8A9D9A3-8FC8-4AD7-B7AB-1897514996BB"); } }
        /// <summary>
        /// 0ea4df52-c2c0-42e4-90fa-0f89d97a1294
        /// </summary>
        public Guid Other { get { return new Guid("0EA4DF52-C2C0-42E4-90FA-0F89D97A1294"); } }


    }
}
