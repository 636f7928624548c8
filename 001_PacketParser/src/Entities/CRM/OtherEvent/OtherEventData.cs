using AutoMapper.Configuration.Annotations;
using Newtonsoft.Json;
using PacketParser.Entities.CRM.Ring;
using System;

namespace PacketParser.Entities.CRM.OtherEvent
{
    /// <summary>
    ///داخل این کلاس باید یک فیلد به خصوص موجود باشد که داخل سرویس اینورسالز برای پارس استفاده شود
    /// </summary>
    public class OtherEventData : Serializable<OtherEventData>
    {

        private string _connectData;

        public string ConnectData
        {
            get => _connectData;
            set
            {
                _connectData = PacketParser.Text.FixString(value);
                _connectInfo = null;
            }
        }

        private OtherEventInfo _connectInfo;

        [Ignore]
        public OtherEventInfo DeviceConnectSetting
        {
            get
            {
                if (string.IsNullOrEmpty(ConnectData))
                    return null;

                return _connectInfo ??
                    (_connectInfo = JsonConvert.DeserializeObject<OtherEventInfo>(ConnectData));
            }
            set { }
        }
    }
}
