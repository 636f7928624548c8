/*
 * Records a hook-off event for one device line, with the creation time stamped by the constructor.
 */
using System;


namespace PacketParser.Entities.CRM.HookOff
{

    public class HookOffEventArgument : Serializable<HookOffEventArgument>
    {
        public Guid Guid
        {
            get;
            set;
        }

        public short LineNumber
        {
            get;

        }

        /// <summary>
        /// Unlike LineNumber and DeviceNumber, DateM here has a setter, so it can be changed after
        /// construction.
        /// </summary>
        public DateTime DateM
        {
            get;
            set;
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



        public HookOffEventArgument()
        {
        }

        public HookOffEventArgument(Guid eventGuid, short deviceNumber, short lineNumber, bool isTcpEvent, string deviceSerial)
        {
            try
            {
                Guid = eventGuid;
                // Stamped inside the try block, together with the other fields; the parameterless
                // constructor leaves it at DateTime.MinValue.
                DateM = DateTime.Now; 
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
