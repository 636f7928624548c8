using AutoMapper.Configuration.Annotations;
using Newtonsoft.Json;
using System;

namespace PacketParser.Entities.CRM.Number
{
    /// <summary>
    ///داخل این کلاس باید یک فیلد به خصوص موجود باشد که داخل سرویس اینورسالز برای پارس استفاده شود
    /// </summary>
    public class NumberData : Serializable<NumberData>
    {
        private string _numberData;

        public string NumberDataa
        {
            get => _numberData;
            set
            {
                _numberData = PacketParser.Text.FixString(value);
                _numberInfo = null;
            }
        }

        private NumberInfo _numberInfo;

        [Ignore]
        public NumberInfo NumberSetting
        {
            get
            {
                if (string.IsNullOrEmpty(NumberDataa))
                    return null;

                return _numberInfo ??
                    (_numberInfo = JsonConvert.DeserializeObject<NumberInfo>(NumberDataa));
            }
            set { }
        }
    }
}
