/*
 * RingData carries a RingInfo as a JSON string and decodes it on the first read of RingSetting,
 * caching the result until RingDataa is set again. RingInfo holds the device, line and ring count
 * parsed from a ring message.
 */
using AutoMapper.Configuration.Annotations;
using Newtonsoft.Json;
using System;

namespace PacketParser.Entities.CRM.Ring
{
    /// <summary>
    ///داخل این کلاس باید یک فیلد به خصوص موجود باشد که داخل سرویس اینورسالز برای پارس استفاده شود
    /// </summary>
    public class RingData : Serializable<RingData>
    {
        private string _ringData;
        public string RingDataa
        {
            get { return _ringData ; }
            set
            {
                // The text is passed through Text.FixString, and the cache is cleared so the next
                // read decodes the new value.
                _ringData = PacketParser.Text.FixString(value);
                _ringInfo = null;
            }
        }

        private RingInfo _ringInfo;
        [Ignore]
        public RingInfo RingSetting
        {
            get
            {
                if (string.IsNullOrEmpty(RingDataa))
                    return null;
                return _ringInfo ?? (_ringInfo = JsonConvert.DeserializeObject<RingInfo>(RingDataa));
            }
            // Assignments are ignored; set RingDataa instead.
            set { }
        }

    }

    public class RingInfo : Serializable<RingInfo>
    {
        public Guid Guid { get; set; } = Guid.NewGuid();
        public short RingNo { get; set; }
        public short LineNumber { get; set; }
        public DateTime DateM { get; set; } = DateTime.Now;
        public short DeviceNumber { get; set; }
        public string ComputerName { get; set; } = "";
        public bool IsTcpEvent { get; set; }
    }
}
