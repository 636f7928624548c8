/*
 * Event arguments extending BaseEventArgs with a user name, mobile number and email.
 */
namespace PacketParser.EventArgs
{
    public class RecoverPasswordModel : BaseEventArgs
    {
        public string UserName { get; set; }

        public string MobileNumber { get; set; }

        public string Email { get; set; }
    }
}
