/*
 * Carries one answer event from a caller-id source: its identifier, device and line numbers, an
 * optional device serial, whether it came over TCP, and the local time the object was built.
 * Instances are made from raw values, from an AnswerData's AnswerSetting, or empty.
 * New_AnswerEvent forwards an argument to every handler attached to the static AnswerEvent.
 * Exceptions in construction and dispatch go to WebErrorLog and are not rethrown.
 */
using System;
using System.Xml.Serialization;
using System.Threading.Tasks;
using PacketParser.Entities.CRM.CallerId;

namespace PacketParser.Entities.CRM
{
    public class AnswerEventArgument : Serializable<AnswerEventArgument>
    {
        public Guid Guid { get; set; }
        public DateTime DateM { get; set; }
        public short LineNumber { get; set; }
        public short DeviceNumber { get; set; }
        public string DeviceSerial { get; set; }
        public bool IsTcpEvent { get; set; }

        /// <summary>
        /// A public parameterless constructor lets serializers such as XmlSerializer create the
        /// object before filling its properties.
        /// </summary>
        public AnswerEventArgument()
        {
        }

        public AnswerEventArgument(Guid eventGuid, short deviceNumber, short lineNumber, bool isTcpEvent, string deviceSeial)
        {
            try
            {
                Guid = eventGuid;
                DeviceNumber = deviceNumber;
                LineNumber = lineNumber;
                IsTcpEvent = isTcpEvent;
                DeviceSerial = deviceSeial;
                DateM = DateTime.Now;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        /// <summary>
        /// Raised by <see cref="New_AnswerEvent"/> for an event read from the caller-id device.
        /// </summary>
        public static event Func<object, AnswerEventArgument, Task> AnswerEvent;

        /// <summary>
        /// DateM is set before the try so the timestamp survives even if reading ret.AnswerSetting
        /// throws; the other fields then keep their defaults.
        /// </summary>
        public AnswerEventArgument(AnswerData ret, bool isTcpEvent)
        {
            DateM = DateTime.Now;
            try
            {
                Guid = ret.AnswerSetting.Guid;
                DeviceNumber = ret.AnswerSetting.DeviceNumber;
                LineNumber = ret.AnswerSetting.LineNumber;
                IsTcpEvent = isTcpEvent;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public void New_AnswerEvent(object sender, AnswerEventArgument e)
        {
            try
            {
                // A null argument is dropped silently, and the null-conditional call does nothing
                // when no handler is attached.
                if (e != null)
                    AnswerEvent?.Invoke(sender, e);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
