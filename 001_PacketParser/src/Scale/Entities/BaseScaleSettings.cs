/*
 * Holds two types: a settings holder with a connection string, a decimal factor and a default
 * product Guid, and the record of which product sits in a scale memory slot.
 */
using System;

namespace PacketParser.Scale.Entities
{
    public class BaseScaleSettings
    {
        public string ConnectionStringDibal;
        public decimal ZaribRial;
        public Guid DefaultProductGuid;
    }

    public class BaseScaleMemory : Interfaces.IScaleMemory
    {
        public string ContextGuid { get; set; }
        public string CurrentName { get; set; }
        public decimal CurrentPrice { get; set; }
        public bool CurrentVazni { get; set; }
        public DateTime DateM { get; set; }
        /// <summary>
        /// True only when ScaleId is positive and PrdGuid is not Guid.Empty.
        /// </summary>
        public bool Exists
        {
            get
            {
                if (ScaleId > 0 && PrdGuid != null && PrdGuid != Guid.Empty)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

        }
        public bool IsSaved { get; set; }
        public int MemoryNumber { get; set; }
        public Guid PrdGuid { get; set; }
        public int ScaleId { get; set; }
    }
}
