/*
 * Reply payload with a Success flag and a Message, decoded from packet JSON by FromString and
 * serialized by the base ToString, which returns an empty string on failure.
 */
namespace PacketParser.EventArgs
{
    public class CustomerPasswordRecoveryResponseEventArgs : BaseEventArgs
    {
        /// <summary>
        /// true if no errors occured.
        /// </summary>
        public bool Success { get; set; }

        public string Message { get; set; }
		
		public static CustomerPasswordRecoveryResponseEventArgs FromString(Packet pack, string data)
        {
            CustomerPasswordRecoveryResponseEventArgs Result = Json.FromJson<CustomerPasswordRecoveryResponseEventArgs>(data);
            // Copying these values ties the decoded reply to the part numbers and reference Guid
            // of the packet it arrived in.
            Result.Part = pack.Part;
            Result.TotalParts = pack.TotalParts;
            Result.PacketReferenceId = pack.PacketReferenceId;
            return Result;
        }        
    }
}
