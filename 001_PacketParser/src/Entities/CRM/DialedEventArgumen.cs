/*
 * Carries one dialed-number event from a caller-id line: device, line, serial, the digits, and the
 * call's start, end and duration in seconds. Three constructors fill it: one from start and end
 * times with the duration derived, one from raw values, and one from a DialedData record. Any
 * exception while filling is logged, leaving a partly filled object. New_DialedEvent passes a
 * non-null argument to the static DialedEvent, which every instance shares, so subscribers attach
 * once for all.
 */
using PacketParser;
using System;
using System.Threading.Tasks;
using PacketParser.Entities.CRM.CallerId;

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
                // Duration is the gap in whole seconds, rounded by Convert.ToInt16; for example,
                // 10:00:00 to 10:00:42.6 gives 43. A gap beyond the Int16 range throws
                // OverflowException, which is logged and leaves Guid unset.
                Duration = Convert.ToInt16(date2.Subtract(date1).TotalSeconds);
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

        /// <summary>
        /// Raised by <see cref="New_DialedEvent"/> for an event read from the caller-id device.
        /// </summary>
        public static event Func<object, DialedEventArgumen, Task> DialedEvent;

        public DialedEventArgumen(DialedData ret, bool isTcpEvent)
        {
            try
            {
                Guid = ret.DialedSetting.Guid;
                DeviceNumber = ret.DialedSetting.DeviceNumber;
                LineNumber = ret.DialedSetting.LineNumber;
                Duration = ret.DialedSetting.Duration;
                Number = ret.DialedSetting.Number;
                IsTcpEvent = isTcpEvent;
                // The device reports only the duration, so the call is taken to end now.
                EndDateM = DateTime.Now;
                // Back-dates the start by Duration, so a 30-second call ending at 10:00:30 starts
                // at 10:00:00.
                StartDateM = EndDateM.AddSeconds(-Duration);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public void New_DialedEvent(object sender, DialedEventArgumen e)
        {
            try
            {
                // A null argument is dropped. Exceptions that a subscriber throws synchronously
                // are logged, but the returned Task is not awaited, so later asynchronous faults
                // are not seen here.
                if (e != null)
                    DialedEvent?.Invoke(sender, e);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
