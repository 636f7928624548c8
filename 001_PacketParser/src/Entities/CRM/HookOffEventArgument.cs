using System;

namespace PacketParser.Entities.CRM
{
    public class HookOffEventArgument : Serializable<HookOffEventArgument>
    {
        public Guid Guid { get; set; }

        public Int16 LineNumber { get; set; }
        public DateTime DateM { get; set; }
        public Int16 DeviceNumber { get; set; }
        public string DeviceSerial { get; set; }
        public bool IsTcpEvent { get; set; }


        public HookOffEventArgument() { }
        public HookOffEventArgument(Guid eventGuid, Int16 deviceNumber, Int16 lineNumber, bool isTcpEvent, string deviceSerial)
        {
            try
            {
                Guid = eventGuid;
                DateM = DateTime.Now;
                DeviceNumber = deviceNumber;
                LineNumber = lineNumber;
                IsTcpEvent = isTcpEvent;
                DeviceSerial = deviceSerial;
                ;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

        }
    }
}
