/*
 * Holds a script record with its text, execution time and state, and descriptions, and joins
 * packet handling as a receiver that does nothing with packets.
 */
using PacketParser.Entities.Interfaces;
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebScript : Serializable<WebScript>, IScript, IReceiver
    {
        public int Id { get; set; }
        public string Script { get; set; }
        public DateTime? ExecTime { get; set; }
        public int ExecSt { get; set; }
        public DateTime Modified { get; set; }
        public DateTime DateM { get; set; } = DateTime.Now;
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        /// <summary>
        /// NextTime and DateM start at the local creation moment, and each instance gets a new
        /// Guid.
        /// </summary>
        public DateTime NextTime { get; set; } = DateTime.Now;
        public string Description { get; set; } = "";
        public string ExecDesc { get; set; } = "";
        public Guid Guid { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Incoming packets are ignored, and an already-completed task is returned.
        /// </summary>
        public Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData Connection)
        {
            return Task.CompletedTask;
        }
        /// <summary>
        /// Both name lookups return the raw action number as text, so action 5 gives "5".
        /// </summary>
        public string GetPacketActionName(short action)
        {
            return action.ToString();
        }
        public string GetPacketActionEnumName(short action)
        {
            return action.ToString();
        }
    }
}
