using AutoMapper.Configuration.Annotations;
using Newtonsoft.Json;

namespace PacketParser.Entities.CRM.CallerId
{
    /// <summary>
    ///داخل این کلاس باید یک فیلد به خصوص موجود باشد که داخل سرویس اینورسالز برای پارس استفاده شود
    /// </summary>
    public class DialedData : Serializable<DialedData>
    {
        private string _dialedData;

        public string DialedDataa
        {
            get => _dialedData;
            set
            {
                _dialedData = PacketParser.Text.FixString(value);
                _dialedInfo = null;
            }
        }

        private DialedInfo _dialedInfo;

        [Ignore]
        public DialedInfo DialedSetting
        {
            get
            {
                if (string.IsNullOrEmpty(DialedDataa))
                    return null;

                return _dialedInfo ??
                    (_dialedInfo = JsonConvert.DeserializeObject<DialedInfo>(DialedDataa));
            }
            set { }
        }
    }
}
