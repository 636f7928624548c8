/*
 * Internal pending request record with credentials, an int Id and a WooRequestType.
 */
namespace PacketParser.Entities.Interfaces
{
    interface IWooPendingRequest
    {
        string UserName { get; set; }
        string Password { get; set; }
        int Id { get; set; }
        WooRequestType RequestType { get; set; }
    }
}
