using AutoMapper.Configuration.Annotations;
using Newtonsoft.Json;

namespace PacketParser.Entities.CRM.CallerId
{
    /// <summary>
    ///داخل این کلاس باید یک فیلد به خصوص موجود باشد که داخل سرویس اینورسالز برای پارس استفاده شود
    /// </summary>
    public class HookOnData : Serializable<HookOnData>
    {
        private string _hookOnData;

        public string HookOnDataa
        {
            get => _hookOnData;
            set
            {
                _hookOnData = PacketParser.Text.FixString(value);
                _hookOnInfo = null;
            }
        }

        private HookOnInfo _hookOnInfo;

        [Ignore]
        public HookOnInfo HookOnSetting
        {
            get
            {
                if (string.IsNullOrEmpty(HookOnDataa))
                    return null;

                return _hookOnInfo ??
                    (_hookOnInfo = JsonConvert.DeserializeObject<HookOnInfo>(HookOnDataa));
            }
            set { }
        }
    }
}
