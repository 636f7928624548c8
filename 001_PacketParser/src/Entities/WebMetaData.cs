/*
 * Key/value metadata types that share a base with Key, Value and DataType.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;

namespace PacketParser.Entities
{
    public class WebMetaData : WebMetaData_Base, IMetaData
    {
        public Guid EntityGuid { get; set; }
        public EntityPart EntityType { get; set; }
        /// <summary>
        /// These members hide the base ones with separate storage. A value set through WebMetaData
        /// is not seen by code that holds the object as WebMetaData_Base or IMetaData_Base, and the
        /// reverse.
        /// </summary>
        public new string Key { get; set; }
        public new string Value { get; set; }
        public new EnDataType DataType { get; set; }
    }

    

    public class WebMetaData_Base : IMetaData_Base
    {
        public string Key { get; set; }
        public string Value { get; set; }
        //**********================================
        public EnDataType DataType { get; set; }
    }

    public class WebDepaertmentMetaData : WebMetaData_Base
    {
        
    }

    public class WebUserDepMetaData : WebMetaData_Base
    {
        

    }

}
