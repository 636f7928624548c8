/*
 * Payload with user name, mobile number, email and message fields, decoded from packet JSON by
 * FromString; it has no ToString of its own, so the base version applies.
 */
namespace PacketParser.EventArgs
{
    public class CustomerPasswordRecoveryRequestEventArgs : BaseEventArgs
    {
        public string UserName { get; set; }

        public string MobileNumber { get; set; }

        public string Email { get; set; }

        public string Message { get; set; }
		
		public static CustomerPasswordRecoveryRequestEventArgs FromString(Packet pack, string data)
        {
            CustomerPasswordRecoveryRequestEventArgs Result = Json.FromJson<CustomerPasswordRecoveryRequestEventArgs>(data);
            // Part and TotalParts are JSON-ignored, so only the packet can supply them.
            Result.Part = pack.Part;
            Result.TotalParts = pack.TotalParts;
            Result.PacketReferenceId = pack.PacketReferenceId;
            return Result;
        }
    }
}
