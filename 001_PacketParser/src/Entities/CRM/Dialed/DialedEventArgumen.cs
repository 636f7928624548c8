/*
 * Describes one reported dialed number on a device line. It is built either from the start and end
 * times of the dialing or from a ready duration in seconds.
 */
using System;

namespace PacketParser.Entities.CRM.Dialed
{
    public class DialedEventArgumen : Serializable<DialedEventArgumen>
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


        public short DeviceNumber
        {
            get;
        }
        public string DeviceSerial
        {
            get;
            set;
        }
        public string Number
        {
            get;
            set;
        }
        public bool IsTcpEvent
        {
            get;
            set;
        }


        /// <summary>
        /// Duration, StartDateM, EndDateM, LineNumber and DeviceNumber are get-only, so only the
        /// constructors set them.
        /// </summary>
        public short Duration
        {
            get;
        }

        public DateTime StartDateM
        {
            get;
        }

        public DateTime EndDateM
        {
            get;
        }


        public DialedEventArgumen()
        {
        }
        /// <summary>
        /// Used by Pop. This constructor leaves Guid, DeviceSerial and IsTcpEvent at their
        /// defaults.
        /// </summary>
        public DialedEventArgumen(short d1,short l1, string data,DateTime date1,DateTime date2)
        {
            try
            {
                LineNumber = l1;
                DeviceNumber = d1;
                Number = data;
                StartDateM = date1;
                EndDateM = date2;
                // The cast drops fractional seconds: a start of 10:00:00 and an end of 10:00:12.7
                // give 12.
                Duration = (short)date2.Subtract(date1).TotalSeconds;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }
        /// <summary>
        /// Takes the duration as given and leaves StartDateM and EndDateM at DateTime.MinValue.
        /// </summary>
        public DialedEventArgumen(Guid eventGuid, short deviceNumber, short lineNumber, short duration, string number, bool isTcpEvent, string deviceSerial)
        {
            try
            {
                Guid = eventGuid;
                DeviceNumber = deviceNumber;
                LineNumber = lineNumber;
                Duration = duration;
                Number = number;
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
