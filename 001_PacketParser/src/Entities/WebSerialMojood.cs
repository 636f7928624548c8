/*
 * Holds a serial record tied to a product by PrdGuid and PrdId, along with an SMS flag and number,
 * a date window, a type and the IsMojod flag.
 */
using System;
using System.ComponentModel;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebSerialMojood : ISerialMojood
    {
        public string Serial { get; set; } = "";
        public string GNCode { get; set; } = "";
        public Guid PrdGuid { get; set; }
        public bool SMS { get; set; }
        /// <summary>
        /// Both dates default to midnight of the day the object is created, so a new record starts
        /// with an empty window.
        /// </summary>
        public DateTime StartDate { get; set; } = DateTime.Now.Date;
        public DateTime EndDate { get; set; } = DateTime.Now.Date;
        [DefaultValue(true)]
        public bool IsMojod { get; set; } = true;
        public string SMSMob { get; set; } = "";
        public int PrdId { get; set; }
        public int DetID { get; set; }
        public string Description { get; set; } = "";
        public int TypeID { get; set; }
        public short Type { get; set; }
        public DateTime Modified { get; set; }
    }
}
