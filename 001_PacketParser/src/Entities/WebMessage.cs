/*
 * Holds an outgoing text message whose recipient mobile numbers are kept as a set of longs, so
 * each number appears once. Both the Numbers text setter and the Mobiles list setter pass every
 * candidate through WebTafsilNumbers. They keep only the CalcedNumber of entries it marks as
 * Mobile.
 */
using Newtonsoft.Json;
using PacketParser.DefaultsCoding;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PacketParser.Entities
{
    public class WebMessage
    {
        private HashSet<long> mobiles = new HashSet<long>();

        public WebMessage()
        {
        }

        public WebMessage(long mobile, string message, long senderNumber)
        {
            // The single mobile is stored as given, without the WebTafsilNumbers check that the
            // setters apply.
            mobiles = new HashSet<long>() { mobile };
            Message = message;
            SenderNumber = senderNumber;
        }

        [JsonIgnore]
        public string Numbers
        {
            // Excluded from JSON, so serialized messages carry recipients only through Mobiles.
            get => String.Join(",", Mobiles);
            set
            {

                // Empty input leaves the set unchanged. Otherwise numbers are added to those
                // already held rather than replacing them.
                if (String.IsNullOrEmpty(value))
                    return;

                var invalidChars = " ";
                value = Text.FixString(value);
                var noNumberRemovedText = Text.RemoveNoNumbers(value);
                // Every character of the fixed text that does not occur in the RemoveNoNumbers
                // result becomes a separator alongside the space. Each such character is added
                // only once.
                foreach (var ch in value.ToArray())
                    if (!invalidChars.Contains(ch) && !noNumberRemovedText.Contains(ch))
                        invalidChars += ch;

                var Splitedtags = Text.SplitString(value, invalidChars);

                if (Splitedtags != null && Splitedtags.Any())
                {
                    foreach (var splitedtag in Splitedtags)
                    {
                        var calcTafsil = new WebTafsilNumbers(splitedtag);
                        if (calcTafsil.Mobile)
                        {
                            if (!mobiles.Contains(calcTafsil.CalcedNumber))
                                mobiles.Add(calcTafsil.CalcedNumber);
                        }
                    }
                }


            }
        }
        public List<long> Mobiles
        {
            // Returns a new list, so changes to it do not reach the set. Assign the property to
            // change the recipients.
            get => mobiles?.ToList() ?? new List<long>();
            set
            {
                // Replaces the whole set, and a null list throws in the foreach.
                mobiles = new HashSet<long>();
                foreach (long item in value)
                {
                    var calcTafsil = new WebTafsilNumbers(item);
                    if (calcTafsil.Mobile)
                    {
                        if (!mobiles.Contains(calcTafsil.CalcedNumber))
                            mobiles.Add(calcTafsil.CalcedNumber);
                    }
                }
            }
        }

        public long SenderNumber { get; set; }
        public string Message { get; set; }
        public EnMessageSendType SendType { get; set; }
        public List<WebMetaData> MetaData { get; set; }
        public List<WebMessageDet> MessageDets { get; set; }
    }
}
