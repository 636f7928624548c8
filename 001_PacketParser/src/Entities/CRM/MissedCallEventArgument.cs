using System;

namespace PacketParser.Entities.CRM
{
    public class MissedCallEventArgument : Serializable<MissedCallEventArgument>
    {
        public Guid Guid { get; set; }

        public DateTime DateM { get; set; }
        public string Action { get; set; }
        public Int16 LineNumber { get; set; }
        public Int16 DeviceNumber { get; set; }
        public string DeviceSerial { get; set; }
        public bool IsTcpEvent { get; set; }



        public MissedCallEventArgument() { }
        public MissedCallEventArgument(Guid eventGuid, Int16 deviceNumber, Int16 lineNumber, string action, bool isTcpEvent, string deviceSerial)
        {
            try
            {
                Guid = eventGuid;
                DeviceNumber = deviceNumber;
                LineNumber = lineNumber;
                Action = action;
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
