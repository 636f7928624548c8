/*
 * Holds one phone number linked to a tafsil by TafsilGuid and splits it into parts. Whenever the
 * number is set, ProcessCallerIdNumber cleans it, stores the text and derives Prefix, Mobile and
 * CalcedNumber. Those derived values are not serialized, so deserializing OriginalNumber rebuilds
 * them through the setter. IsValid checks the stored number using the Mobile flag. MapAsync copies
 * one instance onto another, and MapListAsync passes a list to a shared mapping extension with
 * this instance as the mapper.
 */
#region

using System;
using System.Collections.Generic;

using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser.Mapping;


#endregion

namespace PacketParser.Entities {
    public class WebTafsilNumbers : Interfaces.Accounting.ITafsilNumbers, IItemAsyncMapper<WebTafsilNumbers,WebTafsilNumbers>
    {
        public Guid TafsilGuid { get; set; }

        public long OriginalNumber
        {
            get => Utilities.ParseToLong(_originalNumber);
            set
            {
                // A long has no leading zeros, so a number set this way never keeps a leading 0 in
                // the stored text; only the string constructor can keep one.
                _originalNumber = value.ToString();
                ProcessCallerIdNumber(_originalNumber);
            }
        }

        private string _originalNumber;

        [XmlIgnore]
        [JsonIgnore]
        public short Prefix { get; private set; }

        [XmlIgnore]
        [JsonIgnore]
        public bool Mobile { get; private set; }

        [XmlIgnore]
        [JsonIgnore]
        public long CalcedNumber { get; private set; }

        /// <summary>
        /// The number without its prefix (the local part, or the whole mobile number).
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public long Number2 => CalcedNumber;

        [XmlIgnore]
        [JsonIgnore]
        public bool IsValid
        {
            get
            {
                if (string.IsNullOrEmpty(_originalNumber))
                {
                    return false;
                }
                // Mobile numbers always pass. Other numbers pass when the whole value has ten
                // digits (1000000000 to 9999999999), or when the text does not start with 0 and
                // the value lies between 10000001 and 99999999. For example, 2112345678 and
                // 12345678 pass, while 10000000 and 1234567 fail.
                bool status = (!Mobile && !((OriginalNumber < 1000000000 || OriginalNumber > 9999999999) && (_originalNumber.StartsWith("0") || OriginalNumber <= 10000000 || OriginalNumber > 99999999))) || Mobile;
                return status;
            }
        }

        public string? Title { get;  set; }

        public WebTafsilNumbers()
        {
        }
        public WebTafsilNumbers(string number)
        {
            ProcessCallerIdNumber(number);

        }
        public WebTafsilNumbers(long number)
        {
            OriginalNumber = number;
        }


        private void ProcessCallerIdNumber(string calleIdNumber)
        {
            try
            {
                
                calleIdNumber =Text.RemoveNoNumbers(calleIdNumber);
                // The text is stored before the zeros are stripped, so _originalNumber keeps any
                // leading zeros while the split below works on the stripped form.
                _originalNumber = calleIdNumber;
                // Every leading zero is removed, and then a 12-digit result starting with 98 loses
                // that pair. For example, 00989121234567 becomes 989121234567 and then 9121234567.
                while (calleIdNumber.StartsWith("0"))
                    calleIdNumber = calleIdNumber.Substring(1, calleIdNumber.Length - 1);
                if (calleIdNumber.Length == 12 && calleIdNumber.StartsWith("98"))
                {
                    calleIdNumber = calleIdNumber.Substring(2, calleIdNumber.Length - 2);
                }
                // A number of up to 7 digits is treated as a local number with no prefix.
                if (calleIdNumber.Length <= 7)
                {
                    Prefix = 0;
                    CalcedNumber = Utilities.ParseToLong(calleIdNumber);
                    Mobile = false;
                }
                else if (calleIdNumber.Length == 10 && calleIdNumber.Substring(0, 1) == "9")
                {
                    // Ten digits starting with 9 mark a mobile number, and the whole value is
                    // kept; for example, 9121234567.
                    CalcedNumber = Utilities.ParseToLong(calleIdNumber);
                    Prefix = 0;
                    Mobile = true;
                }
                else
                {
                    // Any other number is split into its last 8 digits and a leading prefix. For
                    // example, 2112345678 gives CalcedNumber 12345678 and Prefix 21.
                    CalcedNumber = Utilities.ParseToLong(calleIdNumber.Substring(calleIdNumber.Length - 8, 8));
                    Prefix = Utilities.ParseToShort(calleIdNumber.Substring(0, calleIdNumber.Length - 8));
                    Mobile = false;
                }
            }
            catch (Exception e)
            {
                // On failure, the derived fields keep whatever values they held before, and the
                // number is written into the log entry.
                WebErrorLog.ErrorLogInstance.StartLog(e, "data:" + calleIdNumber);
            }
        }






        public Task<WebTafsilNumbers> MapAsync(string contextGuid, WebTafsilNumbers source, WebTafsilNumbers destination = null, string tranName = "", CancellationToken token = new CancellationToken())
        {
            try
            {
                // A null source maps to null even when a destination was passed in.
                if (source == null)
                {
                    destination = null;
                    return Task.FromResult(destination);
                }



                if (destination == null)
                {
                    destination = new WebTafsilNumbers();
                }

                destination._originalNumber = source._originalNumber;
                destination.TafsilGuid = source.TafsilGuid;
                // This setter reruns ProcessCallerIdNumber. The derived fields are copied after
                // it, so the destination ends up with the source's Prefix, Mobile and
                // CalcedNumber.
                destination.OriginalNumber = source.OriginalNumber;
                destination.Prefix = source.Prefix;
                destination.Mobile = source.Mobile;
                destination.CalcedNumber = source.CalcedNumber;

                destination.Title = source.Title;



            }
            catch (Exception e)
            {
                // Errors are only logged, and the destination, possibly only partly copied, is
                // still returned.
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
            return Task.FromResult(destination);
        }

        public Task<List<WebTafsilNumbers>> MapListAsync(string contextGuid, IEnumerable<WebTafsilNumbers> source, List<WebTafsilNumbers> destination = null,
            string tranName = "", CancellationToken token = default)
        {
           // Passes the whole list to the shared extension, with this instance supplied as the
           // mapper.
           return source.MapListAsync(contextGuid,this,destination, tranName);

        }
    }
}
