/*
 * Reply payload naming an EntityPart and a partition, serialized by ToString.
 */
using PacketParser.Entities;

namespace PacketParser.EventArgs
{
    public class DeleteResponseEventArgs : BaseEventArgs
    {
        public EntityPart SyncPart { get; set; }
        /// <summary>
        /// This is a public field, not a property, unlike every other member here.
        /// </summary>
        public short PartitionId;

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }
    }
}
