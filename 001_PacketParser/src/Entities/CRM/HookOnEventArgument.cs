using System;

namespace PacketParser.Entities.CRM
{
    public class HookOnEventArgument : Serializable<HookOnEventArgument>
    {
        public Guid Guid { get; set; }

        public DateTime DateM { get; set; }
        public Int16 LineNumber { get; set; }
        public Int16 DeviceNumber { get; set; }
        public string DeviceSerial { get; set; }
        public bool IsTcpEvent { get; set; }


        public HookOnEventArgument() { }
        public HookOnEventArgument(Guid eventGuid, Int16 deviceNumber, Int16 lineNumber, bool isTcpEvent, string deviceSerial)
        {
            DateM = DateTime.Now;
            try
            {
                Guid = eventGuid;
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
