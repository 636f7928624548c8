using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;

namespace PacketParser.EventArgs
{
    public class BaseEventArgs
    {
        public ReturnedSaveFuncInfo Messages { get; set; }

        [JsonIgnore]
        public int Part { get; set; }

        [JsonIgnore]
        public int TotalParts { get; set; }

        /// <summary>
        /// This will uniquely identify packets (Parts of packets) that this sent by external tools
        /// We need this Guid to pass it back to it's source. it can be anything from any type as long as it is serialized with our serializer.
        /// </summary>
        public Guid PacketReferenceId { get; set; }



        [JsonIgnore]
        public string ConnectionUniqueId { get; set; }

        [JsonIgnore]
        public ConnectionData Connection { get; set; }

        public override string ToString()
        {
            try
            {
                return Json.ToStringJson(this);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                return "";
            }
        }

        public string UniqueKey()
        {
            return PacketReferenceId.ToString() + Part.ToString();
        }
    }
}
