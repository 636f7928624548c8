/*
 * Carries a general device event: device, serial, a line count, an Action and a message text, the
 * TCP flag, and the local time the object was built. DateM is get-only and set before the try, so
 * it is filled even if the rest fails. The parameterless constructor leaves it at its default, and
 * any exception while filling is logged.
 */
using System;

namespace PacketParser.Entities.CRM
{
    public class OtherEventArgumant : Serializable<OtherEventArgumant>
    {

        public Guid Guid { get; set; }
        public Int16 LineCount { get; set; }

        public DateTime DateM { get; }
        public Int16 DeviceNumber { get; set; }
        public string Action { get; set; }
        public string Msg { get; set; }
        public string DeviceSerial { get; set; }
        public bool IsTcpEvent { get; set; }



        public OtherEventArgumant() { }
        public OtherEventArgumant(Guid eventGuid, Int16 deviceNumber, Int16 lineCount, string action, string message, bool isTcpEvent, string deviceSerial)
        {
            DateM = DateTime.Now;
            try
            {
                Guid = eventGuid;
                DeviceNumber = deviceNumber;
                LineCount = lineCount;
                Action = action;
                Msg = message;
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
