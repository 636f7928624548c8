/*
 * Contract for removing an item asynchronously, taking the EnSystem, a retry count, a cancellation
 * token and a transaction name, and returning a ReturnedSaveFuncInfo.
 */
using System.Threading;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;

namespace PacketParser.Entities.Interfaces
{
    public interface IDataItem
    {
        Task<ReturnedSaveFuncInfo> RemoveAsync(EnSystem system, short tryCount, CancellationToken token,
            string tranName);
    }
}
