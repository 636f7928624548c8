/*
 * Records a hook-on event for one device line and stamps its creation time in the constructor.
 */
using System;



namespace PacketParser.Entities.CRM.HookOn
{

    public class HookOnEventArgument : Serializable<HookOnEventArgument>
    {
        public Guid Guid
        {
            get;
            set;
        }
        /// <summary>
        /// Get-only like LineNumber and DeviceNumber, so these three can be set only by a
        /// constructor. They stay at DateTime.MinValue and zero when the parameterless one is used.
        /// </summary>
        public DateTime DateM
        {
            get;
        }
        public short LineNumber
        {
            get;
        }



        public short DeviceNumber
        {
            get;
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



        public HookOnEventArgument()
        {
        }

        public HookOnEventArgument(Guid eventGuid, short deviceNumber, short lineNumber, bool isTcpEvent, string deviceSerial)
        {
            // The timestamp is taken outside the try block, so it is always set before the other
            // fields.
            DateM = DateTime.Now;
            try
            {
                Guid = eventGuid;
                DeviceNumber = deviceNumber;
                LineNumber = lineNumber;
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
