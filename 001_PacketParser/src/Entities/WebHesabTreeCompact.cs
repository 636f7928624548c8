/*
 * Holds a compact node record with a name, Guid, decimal Account, HType and Status, serializable
 * through its Serializable base. Name never reads back as null or empty, and Status starts true.
 */
using PacketParser.Entities.Interfaces;
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
    public class WebHesabTreeCompact : Serializable<WebHesabTreeCompact>, IHesabTreeCompact, IReceiver
    {
        #region Props
        private string name;
        public string Name
        {
            get
            {
                // The getter writes the placeholder into the backing field, so after one read of
                // an empty name the field holds that fixed literal; assigning null or empty later
                // brings it back on the next read.
                if (string.IsNullOrEmpty(name))
                    name = "نام حساب";
                return name;
            }
            set
            {
                name = value;
            }
        }
        public Guid Guid { get; set; } = Guid.Empty;
        public decimal Account { get; set; }
        /// <summary>
        /// DefaultValue is metadata only; with no initializer HType starts at the enum's zero
        /// value, whether or not that is All.
        /// </summary>
        [DefaultValue(HesabType.All)]
        public HesabType HType { get; set; }
        /// <summary>
        /// Unlike HType, the initializer here matches the attribute, so a new instance really
        /// starts with Status true.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        #endregion

        #region GET
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                throw new NotImplementedException();
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e);
                return $"Error({action})";
            }
        }
        public string GetPacketActionName(short action)
        {
            try
            {
                throw new NotImplementedException();
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e: e);
                return $"Error({action})";
            }
        }
        #endregion

        #region FUNCS
        public Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData Connection) => throw new NotImplementedException();
        #endregion
    }
}
