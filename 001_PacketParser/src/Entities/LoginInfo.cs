/*
 * Carries a user name, a password and the source they log in from.
 */
namespace PacketParser.Entities
{
    public class LoginInfo
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public ENSource Source { get; set; }
    }
}
