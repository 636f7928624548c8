/*
 * Event argument for device connect and disconnect messages. It is filled from the JSON inside an
 * OtherEventData and raised through one static event that every instance shares.
 */
using System;
using System.Threading.Tasks;
using PacketParser.Entities.CRM.Ring;

namespace PacketParser.Entities.CRM.OtherEvent
{
    public class OtherEvent : Serializable<OtherEvent>
    {
        /// <summary>
        ///     این متد جدید ایجاد میکند
        /// </summary>
        public static event Func<object, OtherEvent, Task> ConnectEvent;

        public Guid Guid { get; set; }
        public short LineNumber { get; set; }
        public DateTime DateM { get; }
        public short DeviceNumber { get; set; }
        public string Action { get; set; }
        public string Msg { get; set; }
        public string ComputerName { get; set; }
        public bool IsTcpEvent { get; set; }

        /// <summary>
        /// Raises ConnectEvent only for a non-null e. The returned Task is not awaited, so only
        /// exceptions a handler throws synchronously reach this catch.
        /// </summary>
        public void New_OtherEvent(object sender, OtherEvent e)
        {
            try
            {
                if (e != null)
                    ConnectEvent?.Invoke(sender, e);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// DateM is set before the try, so it holds even when reading the settings fails. An empty
        /// ConnectData makes DeviceConnectSetting null; the error is logged and Action stays null.
        /// </summary>
        public OtherEvent(OtherEventData ret, bool isTcpEvent)
        {
            DateM = DateTime.Now;
            try
            {
                Guid = ret.DeviceConnectSetting.Guid;
                DeviceNumber = ret.DeviceConnectSetting.DeviceNumber;
                LineNumber = ret.DeviceConnectSetting.LineNumber;
                Action = ret.DeviceConnectSetting.Action;
                Msg= ret.DeviceConnectSetting.Msg;
                IsTcpEvent = isTcpEvent;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
