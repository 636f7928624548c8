/*
 * BaseEventArgs form of the login reply, with message, status, user information and customer
 * credentials; its lowercase connection property is JSON-ignored and sits alongside the inherited
 * Connection.
 */
using Newtonsoft.Json;
using PacketParser.Entities;

namespace PacketParser.EventArgs
{
    public class LoginResponseProcessedEventArgs : BaseEventArgs
    {
        public string LoginResultMessage { get; set; }

        public EnLoginResult Status { get; set; }

        public WebUserInformation UserInfo { get; set; }

        [JsonIgnore]
        public ConnectionData connection { get; set; }

        public string CustomerUserName { get; set; } = "";
        public string CustomerPassword { get; set; } = "";
    }
}
