/*
 * Two contracts that share a name but not members. One removes the item at a list position under a
 * cancellation token, and the generic one gets or replaces the whole item list.
 */
using System.Collections.Generic;
using System.Threading;

namespace PacketParser.Entities.Interfaces
{
    public interface ISwipeable
    {
        void SwapedItemToRemove(int position, CancellationToken token);
    }

    public interface ISwipeable<T>
    {
        List<T> GetItems();
        void SetItems(List<T> items);
    }
}
