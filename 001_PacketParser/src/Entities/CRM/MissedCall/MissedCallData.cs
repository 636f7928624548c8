using AutoMapper.Configuration.Annotations;
using Newtonsoft.Json;
using System;

namespace PacketParser.Entities.CRM.MissedCall
{
    /// <summary>
    ///داخل این کلاس باید یک فیلد به خصوص موجود باشد که داخل سرویس اینورسالز برای پارس استفاده شود
    /// </summary>
    public class MissedCallData : Serializable<MissedCallData>
    {
        private string _missData;

        public string MissedCallDataa
        {
            get => _missData;
            set
            {
                _missData = PacketParser.Text.FixString(value);
                _missInfo = null;
            }
        }

        private MissedCallInfo _missInfo;

        [Ignore]
        public MissedCallInfo MissedCallSetting
        {
            get
            {
                if (string.IsNullOrEmpty(MissedCallDataa))
                    return null;

                return _missInfo ??
                    (_missInfo = JsonConvert.DeserializeObject<MissedCallInfo>(MissedCallDataa));
            }
            set { }
        }
    }
}
