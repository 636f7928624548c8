/*
 * Carries a missed-call event for one device line: its Guid, device and line numbers, device
 * serial, transport flag and an action string.
 */
using System;

namespace PacketParser.Entities.CRM.MissedCall
{
    public class MissedCallEventArgument : Serializable<MissedCallEventArgument>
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
        public string Action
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

        public MissedCallEventArgument()
        {
        }

        /// <summary>
        /// Copies the arguments as given. Neither constructor sets DateM, so it stays
        /// DateTime.MinValue unless a caller assigns it.
        /// </summary>
        public MissedCallEventArgument(Guid eventGuid, short deviceNumber, short lineNumber, string action, bool isTcpEvent, string deviceSerial)
        {
            try
            {
                Guid = eventGuid;
                DeviceNumber = deviceNumber;
                LineNumber = lineNumber;
                Action = action;
                IsTcpEvent = isTcpEvent;
                DeviceSerial = deviceSerial;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }
    }
}
