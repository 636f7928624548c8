/*
 * Carries one missed-call event from a caller-id line: device, line, serial, an Action string and
 * the TCP flag. The raw-value constructor leaves DateM unset, while the MissedCallData constructor
 * stamps it with the local time before copying. New_MissedCallEvent passes a non-null argument to
 * the static MissedCallEvent shared by all instances, and logs any exception a subscriber throws
 * synchronously.
 */
using System;
using System.Threading.Tasks;
using PacketParser.Entities.CRM.MissedCall;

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
        /// <summary>
        /// DateM keeps its default value on this path.
        /// </summary>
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

        /// <summary>
        /// Raised by <see cref="New_MissedCallEvent"/> for an event read from the caller-id device.
        /// </summary>
        public static event Func<object, MissedCallEventArgument, Task> MissedCallEvent;

        public MissedCallEventArgument(MissedCallData ret, bool isTcpEvent)
        {
            // Stamped before the try so DateM is set even if ret or MissedCallSetting is null and
            // the copy throws. DeviceSerial is not copied from the record.
            DateM = DateTime.Now;
            try
            {
                Guid = ret.MissedCallSetting.Guid;
                DeviceNumber = ret.MissedCallSetting.DeviceNumber;
                LineNumber = ret.MissedCallSetting.LineNumber;
                Action = ret.MissedCallSetting.Action;
                IsTcpEvent = isTcpEvent;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public void New_MissedCallEvent(object sender, MissedCallEventArgument e)
        {
            try
            {
                if (e != null)
                    MissedCallEvent?.Invoke(sender, e);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
