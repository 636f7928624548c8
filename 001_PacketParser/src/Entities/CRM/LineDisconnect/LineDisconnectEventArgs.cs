/*
 * Records a line-disconnect event for one device line and stamps its creation time in the
 * constructor.
 */
using System;

namespace PacketParser.Entities.CRM.LineDisconnect
{

    public class LineDisconnectEventArgs : Serializable<LineDisconnectEventArgs>
    {

        public Guid Guid
        {
            get;
            set;
        }
        /// <summary>
        /// DateM, LineNumber and DeviceNumber are get-only, so only a constructor can set them. The
        /// parameterless constructor leaves them at DateTime.MinValue and zero.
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



        public LineDisconnectEventArgs()
        {
        }

        public LineDisconnectEventArgs(Guid eventGuid, short deviceNumber, short lineNumber, bool isTcpEvent, string deviceSerial)
        {
            // Stamped before the try block, so the time is set even if a later assignment fails
            // and is logged.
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
