/*
 * Describes a caller-ID event on one device line. It cleans the raw caller number and, when
 * WebTafsilNumbers accepts it, adds the prefix, mobile flag and computed number.
 */
using System;
using PacketParser.Entities;

namespace PacketParser.Entities.CRM.Number
{
    public class NumberEventArgument : Serializable<NumberEventArgument>
    {
        public Guid Guid
        {
            get;
            set;
        }
        public short Prefix
        {
            get;
            set;
        }
        public bool Mobile
        {
            get;
            set;
        }
        public DateTime DateM
        {
            get;
            set;
        }
        public string CallerIdNumber
        {
            get;
            set;
        }= "";
        public string Number
        {
            get;
            set;
        } = "";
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
        public short LineNumber
        {
            get;
            set;
        }
        public bool IsTcpEvent
        {
            get;
            set;
        }

        public string Temp
        {
            get;
            set;
        }


        /// <summary>
        /// Leaves every field at its default, with CallerIdNumber and Number as empty strings.
        /// </summary>
        public NumberEventArgument()
        {
        }


        /// <summary>
        /// Prefix, Mobile and Number are filled only for a valid number; otherwise they keep 0,
        /// false and the empty string. If any step throws, the raw input is logged with a
        /// "PortData:" label, and the fields after that step stay at their defaults.
        /// </summary>
        public NumberEventArgument(string callerIdNumber,Guid eventGuid, short deviceNumber, short lineNumber, bool isTcpEvent,string deviceSerialNumber)
        {
            try
            {
                // The cleaned value, not the raw input, is what gets validated and stored.
                CallerIdNumber = PacketParser.Text.RemoveNoNumbers(callerIdNumber,"");
                DateM = DateTime.Now; 
                Guid= eventGuid;
                DeviceSerial = deviceSerialNumber;
                DeviceNumber = deviceNumber;
                LineNumber = lineNumber;

                var Tafsil = new WebTafsilNumbers(CallerIdNumber);

                if (Tafsil.IsValid)
                {
                    Prefix = Tafsil.Prefix;
                    Mobile = Tafsil.Mobile;
                    Number = Tafsil.CalcedNumber.ToString();
                }

                IsTcpEvent = isTcpEvent;

            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc, "PortData:" + callerIdNumber);
            }
        }
    }
}
