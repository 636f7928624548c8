using System;

namespace PacketParser.Entities.CRM
{
    public class RingEventArgument : Serializable<RingEventArgument>
    {
        public Guid Guid { get; set; }

        public DateTime DateM { get; set; }
        public Int16 RingNo { get; set; }

        public Int16 LineNumber { get; set; }
        public Int16 DeviceNumber { get; set; }
        public string DeviceSerial { get; set; }
        public bool IsTcpEvent { get; set; }


        public RingEventArgument() { }
        public RingEventArgument(Guid eventGuid, Int16 deviceNumber, Int16 lineNumber, Int16 ringNo, bool isTcpEvent, string deviceSeial)
        {
            try
            {
                Guid = eventGuid;
                DeviceNumber = deviceNumber;
                LineNumber = lineNumber;
                RingNo = ringNo;
                IsTcpEvent = isTcpEvent;
                DeviceSerial = deviceSeial;
                ;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

        }
    }
}
