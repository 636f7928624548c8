using PacketParser;
using System;

namespace PacketParser.Entities.CRM
{
    public class DialedEventArgumen : Serializable<DialedEventArgumen>
    {
        public Guid Guid { get; set; }

        public Int16 LineNumber { get; set; }
        public Int16 DeviceNumber { get; set; }
        public string DeviceSerial { get; set; }
        public string Number { get; set; }

        public bool IsTcpEvent { get; set; }
        public Int16 Duration { get; set; }


        public DateTime StartDateM { get; set; }
        public DateTime EndDateM { get; set; }

        public DialedEventArgumen() { }
        public DialedEventArgumen(Guid guid, Int16 d1, Int16 l1, string data, DateTime date1, DateTime date2)
        {
            try
            {
                LineNumber = l1;
                DeviceNumber = d1;
                Number = data;
                StartDateM = date1;
                EndDateM = date2;
                Duration = Convert.ToInt16(date2.Subtract(date1).Seconds);
                Guid = guid;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }


        }

        public DialedEventArgumen(Guid eventGuid, Int16 deviceNumber, Int16 lineNumber, Int16 duration, string number, bool isTcpEvent, string deviceSerial)
        {
            try
            {
                Guid = eventGuid;
                DeviceNumber = deviceNumber;
                LineNumber = lineNumber;
                Duration = duration;
                Number = number;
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
