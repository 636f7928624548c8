/*
 * Generic envelope that pairs a status, a description and a typed payload in Data. The two
 * constructors set the same Description and Data but differ in status. One fills ResponseStatus,
 * which is marked obsolete, the other the HTTP status code, and neither sets both.
 */
using System;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    public class WebResponse<T>
    {
        [Obsolete("please use HttpClietnStatusCode")]
        public ResponseStatus ResponseStatus { get; set; }
        /// <summary>
        /// Excluded from XML and JSON, so this status is lost in a serialize and deserialize round
        /// trip; only ResponseStatus is written.
        /// </summary>
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public System.Net.HttpStatusCode HttpClietnStatusCode { get; set; }
        public string Description { get; set; }
        public T Data { get; set; }
        /// <summary>
        /// A parameterless constructor lets serializers create instances, and every member keeps
        /// its default.
        /// </summary>
        public WebResponse()
        {
        }
        [Obsolete("please use another overload HttpClietnStatusCode")]
        public WebResponse(ResponseStatus status, string description = "", T data = default)
        {
            try
            {
                ResponseStatus = status;
                Description = description;
                Data = data;
            }
            catch (Exception ex) { WebErrorLog.Instance.StartLog(ex); }
        }
        public WebResponse(System.Net.HttpStatusCode status, string description = "", T data = default)
        {
            try
            {
                HttpClietnStatusCode = status;
                Description = description;
                Data = data;
            }
            catch (Exception ex) { WebErrorLog.Instance.StartLog(ex); }
        }
    }
}
