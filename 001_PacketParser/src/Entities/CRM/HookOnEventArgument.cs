/*
 * Carries one on-hook event from a caller-id line: device, line, serial, TCP flag and the local
 * time the object was built. One constructor takes raw values and the other copies them from a
 * HookOnData record. Exceptions while filling are logged, not thrown. New_HookOn passes a non-null
 * argument to the static HookOnEvent, which every instance shares.
 */
using System;
using System.Threading.Tasks;
using PacketParser.Entities.CRM.CallerId;

namespace PacketParser.Entities.CRM
{
    public class HookOnEventArgument : Serializable<HookOnEventArgument>
    {
        public Guid Guid { get; set; }

        public DateTime DateM { get; set; }
        public Int16 LineNumber { get; set; }
        public Int16 DeviceNumber { get; set; }
        public string DeviceSerial { get; set; }
        public bool IsTcpEvent { get; set; }


        public HookOnEventArgument() { }
        public HookOnEventArgument(Guid eventGuid, Int16 deviceNumber, Int16 lineNumber, bool isTcpEvent, string deviceSerial)
        {
            // Stamped ahead of the try in both constructors, so the time is present even if the
            // rest of the filling fails.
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

        /// <summary>
        /// Raised by <see cref="New_HookOn"/> for an event read from the caller-id device.
        /// </summary>
        public static event Func<object, HookOnEventArgument, Task> HookOnEvent;

        public HookOnEventArgument(HookOnData ret, bool isTcpEvent)
        {
            DateM = DateTime.Now;
            try
            {
                // A null ret or HookOnSetting throws here and is logged, leaving the remaining
                // fields at their defaults; DeviceSerial is not copied on this path.
                Guid = ret.HookOnSetting.Guid;
                DeviceNumber = ret.HookOnSetting.DeviceNumber;
                LineNumber = ret.HookOnSetting.LineNumber;
                IsTcpEvent = isTcpEvent;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public void New_HookOn(object sender, HookOnEventArgument e)
        {
            try
            {
                if (e != null)
                    HookOnEvent?.Invoke(sender, e);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
