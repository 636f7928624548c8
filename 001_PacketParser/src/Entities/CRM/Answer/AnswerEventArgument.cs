/*
 * Carries an answer event for one device line. Unlike the hook and disconnect events, all its
 * properties are settable and no constructor stamps DateM.
 */
using System;

namespace PacketParser.Entities.CRM.Answer
{
    public class AnswerEventArgument : Serializable<AnswerEventArgument>
    {
        public Guid Guid
        {
            get;
            set;
        }
        public DateTime DateM
        {
            get;
            set;
        }
        public short LineNumber
        {
            get;
            set;
        }
        public short DeviceNumber
        {
            get;
            set;
        }
        public string DeviceSerial
        {
            get;
            set;
        }
        public bool IsTcpEvent
        {
            get;
            set;
        }


        public AnswerEventArgument()
        {
        }

        /// <summary>
        /// Copies the arguments as given. DateM stays DateTime.MinValue until a caller assigns it.
        /// </summary>
        public AnswerEventArgument(Guid eventGuid, short deviceNumber, short lineNumber, bool isTcpEvent, string deviceSeial)
        {
            try
            {
                Guid = eventGuid;
                DeviceNumber = deviceNumber;
                LineNumber = lineNumber;
                IsTcpEvent = isTcpEvent;
                DeviceSerial = deviceSeial;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }
    }
}
