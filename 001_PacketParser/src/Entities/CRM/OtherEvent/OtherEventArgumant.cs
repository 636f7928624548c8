/*
 * Holds one parsed device event: event id, device and line numbers, action and message text,
 * device serial and a TCP flag. DateM has no setter, so only a constructor can assign it; the full
 * constructor stamps it with the local time.
 */
using System;

namespace PacketParser.Entities.CRM.OtherEvent
{
    public class OtherEventArgumant : Serializable<OtherEventArgumant>
    {
        public Guid Guid { get; set; }
        public short LineCount { get; set; }
        public DateTime DateM { get; }
        public short DeviceNumber { get; set; }
        public string Action { get; set; }
        public string Msg { get; set; }
        public string DeviceSerial { get; set; }
        public bool IsTcpEvent { get; set; }


        public OtherEventArgumant()
        {
        }
        public OtherEventArgumant(Guid eventGuid, short deviceNumber, short lineCount, string action, string message, bool isTcpEvent, string deviceSerial)
        {
            // DateM is set before the try block, so it holds the creation time even if a later
            // assignment throws and is only logged.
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
            }
            catch (Exception ex)
            {
                // Any exception is passed to WebErrorLog.ErrorLogInstance.StartLog and the object
                // keeps whatever fields were already set.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

    }
}
