/*
 * Login reply with a result message, status, user information and customer credentials; it derives
 * from Serializable, not BaseEventArgs, and keeps its context and connection out of JSON.
 */
using Newtonsoft.Json;
using PacketParser.Entities;
using System.Xml.Serialization;

namespace PacketParser.EventArgs
{
    public class LoginResponseEventArgs : Serializable<LoginResponseEventArgs>
    {
        /// <summary>
        /// Excluded from both JSON and XML serialization.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public WebContextHolder Context { get; set; }

        public string LoginResultMessage { get; set; }
        
        public EnLoginResult Status { get; set; }

        /// <summary>
        /// Information of the currently logged in user.
        /// </summary>
        public WebUserInformation UserInfo { get; set; }
		
		[JsonIgnore]
        public string ConnectionUniqueId { get; set; }

        [JsonIgnore]
        public ConnectionData connection { get; set; }

        /// <summary>
        /// Both credential fields start as empty strings rather than null.
        /// </summary>
        public string CustomerUserName { get; set; } = "";

        public string CustomerPassword { get; set; } = "";

    }
}
