/*
 * Carries one caller-id event: the digits from the device and, when they parse as a valid number,
 * its prefix, mobile flag and computed number, together with device, line, serial and TCP flag.
 * The main constructor cleans the input with Text.RemoveNoNumbers and then runs WebTafsilNumbers
 * on it. The NumberData constructor delegates to it, mapping missing parts to an empty string,
 * Guid.Empty or zero. New_NumberEvent passes a non-null argument to the static NumberEvent shared
 * by all instances.
 */
using System;
using System.Threading.Tasks;
using PacketParser.Entities.CRM.Number;

namespace PacketParser.Entities.CRM
{
    public class NumberEventArgument : Serializable<NumberEventArgument>
    {
        public Guid Guid { get; set; }

        public string CallerIdNumber { get; set; } = "";
        public string Number { get; set; } = "";
        public Int16 Prefix { get; set; }
        public bool Mobile { get; set; }
        public DateTime DateM { get; set; }

        public Int16 DeviceNumber { get; set; }
        public string DeviceSerial { get; set; }
        public Int16 LineNumber { get; set; }

        public bool IsTcpEvent { get; set; }

        public string Temp {get;set;}

        public NumberEventArgument() { }
        public NumberEventArgument(string callerIdNumber, Guid eventGuid, Int16 deviceNumber, Int16 lineNumber, bool isTcpEvent, string deviceSerialNumber)
        {
            try
            {
                CallerIdNumber = Text.RemoveNoNumbers(callerIdNumber, "");
                DateM = DateTime.Now;
                Guid = eventGuid;
                DeviceSerial = deviceSerialNumber;
                DeviceNumber = deviceNumber;
                LineNumber = lineNumber;




                var webTafsilNumber = new WebTafsilNumbers(CallerIdNumber);

                // An invalid number leaves Number as "", Prefix as 0 and Mobile as false; only
                // CallerIdNumber keeps the digits.
                if (webTafsilNumber.IsValid)
                {
                    Prefix = webTafsilNumber.Prefix;
                    Mobile = webTafsilNumber.Mobile;
                    Number = webTafsilNumber.CalcedNumber.ToString();
                }


                IsTcpEvent = isTcpEvent;
            }
            catch (Exception ex)
            {
                // The raw input is logged with the exception under a "PortData:" tag.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "PortData:" + callerIdNumber);
            }



        }

        /// <summary>
        /// Raised by <see cref="New_NumberEvent"/> for a caller id read from the device.
        /// </summary>
        public static event Func<object, NumberEventArgument, Task> NumberEvent;

        /// <summary>
        /// Takes the caller id the device reported and cleans it like the main constructor.
        /// </summary>
        public NumberEventArgument(NumberData ret, bool isTcpEvent)
            : this(ret?.NumberSetting?.CalleIdNumber ?? "", ret?.NumberSetting?.Guid ?? Guid.Empty,
                  ret?.NumberSetting?.DeviceNumber ?? default, ret?.NumberSetting?.LineNumber ?? default, isTcpEvent, "")
        {
            // Temp is copied only on this path; DeviceSerial is passed as an empty string.
            Temp = ret?.NumberSetting?.Temp;
        }

        public void New_NumberEvent(object sender, NumberEventArgument e)
        {
            try
            {
                if (e != null)
                    NumberEvent?.Invoke(sender, e);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
