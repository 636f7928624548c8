/*
 * Holds one ring notification from a device line: event id, device and line numbers, the ring
 * count, the device serial and a TCP flag.
 */
using System;

namespace PacketParser.Entities.CRM.Ring
{
    public class RingEventArgument : Serializable<RingEventArgument>
    {
        public Guid Guid { get; set; }
        public DateTime DateM { get; set; }
        public short RingNo { get; set; }
        public short LineNumber { get; set; }
        public short DeviceNumber { get; set; }
        public string DeviceSerial { get; set; }
        public bool IsTcpEvent { get; set; }

        public RingEventArgument()
        {
        }
        /// <summary>
        /// Copies each argument into its property. DateM is not among the parameters, so callers
        /// set it separately.
        /// </summary>
        public RingEventArgument(Guid eventGuid, short deviceNumber, short lineNumber, short ringNo, bool isTcpEvent, string deviceSeial)
        {
            try
            {
                Guid = eventGuid;
                DeviceNumber = deviceNumber;
                LineNumber = lineNumber;
                RingNo = ringNo;
                IsTcpEvent = isTcpEvent;
                DeviceSerial = deviceSeial;
            }
            catch (Exception ex)
            {
                // Any exception is passed to WebErrorLog.ErrorLogInstance.StartLog and is not
                // rethrown.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

    }
}
