/*
 * Client-to-server sync contract for entities of type T, which must be a class with a Guid. On top
 * of the delivery fields and SetDeliveryAsync, it adds a call that records a server SaveResponse
 * and a call that resends unsent items for a context. The resend call caps the number of parallel
 * tasks with maxparalelTask.
 */
using System.Threading;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;

namespace PacketParser.Entities.Interfaces
{
    public interface ISyncFromClient2Server<T> : IDeliverableEntity, IEditableDelivery where T : class, IHasJustGuid
    {
        Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item,
            CancellationToken token, short tryCount, string tranName);
        
        Task<ReturnedSaveFuncInfo> ResendNotSents(string contextGuid,
            CancellationToken token, string tranName, short maxparalelTask);
    }
}
