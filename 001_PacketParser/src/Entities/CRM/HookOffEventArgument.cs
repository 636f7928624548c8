/*
 * Carries one off-hook event from a caller-id line: device, line, serial, TCP flag and the local
 * time the object was built. One constructor takes raw values and the other copies them from a
 * HookOffData record. Failures while copying are logged rather than thrown. New_HookOff passes a
 * non-null argument to the static HookOffEvent, which all instances share.
 */
using System;
using System.Threading.Tasks;
using PacketParser.Entities.CRM.CallerId;

namespace PacketParser.Entities.CRM
{
    public class HookOffEventArgument : Serializable<HookOffEventArgument>
    {
        public Guid Guid { get; set; }

        public Int16 LineNumber { get; set; }
        public DateTime DateM { get; set; }
        public Int16 DeviceNumber { get; set; }
        public string DeviceSerial { get; set; }
        public bool IsTcpEvent { get; set; }


        public HookOffEventArgument() { }
        public HookOffEventArgument(Guid eventGuid, Int16 deviceNumber, Int16 lineNumber, bool isTcpEvent, string deviceSerial)
        {
            try
            {
                Guid = eventGuid;
                DateM = DateTime.Now;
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
        /// Raised by <see cref="New_HookOff"/> for an event read from the caller-id device.
        /// </summary>
        public static event Func<object, HookOffEventArgument, Task> HookOffEvent;

        public HookOffEventArgument(HookOffData ret, bool isTcpEvent)
        {
            // Set before the try so DateM is filled even when ret or its HookOffSetting is null
            // and the copy below throws.
            DateM = DateTime.Now;
            try
            {
                // Only Guid, device, line and the TCP flag come from the record; DeviceSerial is
                // left null on this path.
                Guid = ret.HookOffSetting.Guid;
                DeviceNumber = ret.HookOffSetting.DeviceNumber;
                LineNumber = ret.HookOffSetting.LineNumber;
                IsTcpEvent = isTcpEvent;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public void New_HookOff(object sender, HookOffEventArgument e)
        {
            try
            {
                if (e != null)
                    HookOffEvent?.Invoke(sender, e);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
