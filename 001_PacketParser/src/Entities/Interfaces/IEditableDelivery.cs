/*
 * Contract for writing a WebDelivery result onto an entity asynchronously. tryCount defaults to 10
 * and tranName to an empty string, but these defaults apply only when the call is made through
 * this interface type.
 */
using System.Threading;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace PacketParser.Entities.Interfaces
{
    public interface IEditableDelivery
    {
        Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del,
            CancellationToken token, short tryCount = 10, string tranName = "");
    }
}
