/*
 * Carries one line-disconnect event: device, line, serial, TCP flag and the local time the object
 * was built. DateM, LineNumber and DeviceNumber are get-only, so only a constructor can set them.
 * The parameterless constructor leaves them at their defaults, and any failure while filling is
 * logged.
 */
using System;

namespace PacketParser.Entities.CRM
{
    public class LineDisconnectEventArgs : Serializable<LineDisconnectEventArgs>
    {
        public Guid Guid { get; set; }

        public DateTime DateM { get; }
        public Int16 LineNumber { get; }
        public Int16 DeviceNumber { get; }
        public string DeviceSerial { get; set; }
        public bool IsTcpEvent { get; set; }

        public LineDisconnectEventArgs() { }
        public LineDisconnectEventArgs(Guid eventGuid, Int16 deviceNumber, Int16 lineNumber, bool isTcpEvent, string deviceSerial)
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
