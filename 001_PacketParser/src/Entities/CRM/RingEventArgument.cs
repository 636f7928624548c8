/*
 * Carries one ring event from a caller-id line: the ring's number (RingNo), device, line, serial,
 * TCP flag and time. The raw-value constructor leaves DateM at its default, while the RingData
 * constructor copies DateM from the record instead of reading the clock. New_Ring passes a
 * non-null argument to the static RingEvent shared by all instances, and logs any exception a
 * subscriber throws synchronously.
 */
using System;
using System.Threading.Tasks;
using PacketParser.Entities.CRM.Ring;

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

        /// <summary>
        /// Raised by <see cref="New_Ring"/> for an event read from the caller-id device.
        /// </summary>
        public static event Func<object, RingEventArgument, Task> RingEvent;

        public RingEventArgument(RingData ret, bool isTcpEvent)
        {
            try
            {
                Guid = ret.RingSetting.Guid;
                // The time comes from the record itself; a null ret or RingSetting throws and is
                // logged. DeviceSerial is not copied on this path.
                DateM = ret.RingSetting.DateM;
                DeviceNumber = ret.RingSetting.DeviceNumber;
                LineNumber = ret.RingSetting.LineNumber;
                RingNo = ret.RingSetting.RingNo;
                IsTcpEvent = isTcpEvent;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public void New_Ring(object sender, RingEventArgument e)
        {
            try
            {
                if (e != null)
                    RingEvent?.Invoke(sender, e);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
