using AutoMapper.Configuration.Annotations;
using Newtonsoft.Json;

namespace PacketParser.Entities.CRM.CallerId
{
    /// <summary>
    ///داخل این کلاس باید یک فیلد به خصوص موجود باشد که داخل سرویس اینورسالز برای پارس استفاده شود
    /// </summary>
    public class HookOffData : Serializable<HookOffData>
    {
        private string _hookOffData;

        public string HookOffDataa
        {
            get => _hookOffData;
            set
            {
                _hookOffData = PacketParser.Text.FixString(value);
                _hookOffInfo = null;
            }
        }

        private HookOffInfo _hookOffInfo;

        [Ignore]
        public HookOffInfo HookOffSetting
        {
            get
            {
                if (string.IsNullOrEmpty(HookOffDataa))
                    return null;

                return _hookOffInfo ??
                    (_hookOffInfo = JsonConvert.DeserializeObject<HookOffInfo>(HookOffDataa));
            }
            set { }
        }
    }
}
