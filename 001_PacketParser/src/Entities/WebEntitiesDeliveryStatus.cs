/*
 * Plain record for IEntitiesDeliveryStatus, with the entity part, department, sender hash, a
 * SendToAcc flag, insert and modified times and a status; it has no logic.
 */
using PacketParser.Entities.Interfaces;
using System;
using System.ComponentModel;
#nullable enable
namespace PacketParser.Entities
{
    public class WebEntitiesDeliveryStatus: IEntitiesDeliveryStatus
    {
        public Guid Guid { get; set; }
        public EntityPart EntityPart { get; set; }
        public bool SendToAcc { get; set; }
        public short DepId { get; set; }
        public long SenderHashId { get; set; }
        #region IHasInsert
        public DateTime InsertTime { get; set; }
        #endregion
        #region IHasModified
        public DateTime Modified { get; set; }
        #endregion
        #region IHasState

        /// <summary>
        /// Starts as true; the attribute only marks that value as the default for tools that read
        /// it.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        #endregion
    }
}
