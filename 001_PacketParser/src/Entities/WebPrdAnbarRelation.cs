/*
 * A serializable relation that links a product Guid to an Anbar Guid and records amount, minimum
 * and price. It also has two helpers that turn a packet action code into the name of the matching
 * PrdAnbarRelationActions member. Modified is kept out of JSON.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{
    [System.Serializable]
    public class WebPrdAnbarRelation : Serializable<IPrdAnbarRelation>, IPrdAnbarRelation
    {

        public short IdAnbar { get; set; }
        public decimal Amount { get; set; }
        public decimal Min { get; set; }
        public decimal Price { get; set; }
        public Guid PrdGuid { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public DateTime Modified { get; set; }

        public Guid AnbarGuid { get; set; }

        /// <summary>
        /// A code that matches no enum member still casts, and ToString then gives its digits, so
        /// 99 becomes "99". If the conversion throws, the error is logged and "Error(n)" is
        /// returned instead.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                PrdAnbarRelationActions x = (PrdAnbarRelationActions)action;
                return x.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);

                return string.Format("Error({0})", action);
            }
        }

        /// <summary>
        /// Gives the same mapping and fallback as GetPacketActionEnumName, so a caller may use
        /// either method.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                PrdAnbarRelationActions x = (PrdAnbarRelationActions)action;
                return x.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return string.Format("Error({0})", action);
            }
        }
    }
}
