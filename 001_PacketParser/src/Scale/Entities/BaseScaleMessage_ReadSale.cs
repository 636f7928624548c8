/*
 * Carries a request to read sales from one memory slot of a scale: memory id, date, count,
 * priority and scale id. The second constructor fills these from arguments and turns the scale
 * number string into ScaleId.
 */
using PacketParser.Scale.Entities.Interfaces;
using Serilog;
using System;

namespace PacketParser.Scale.Entities
{
    public class BaseScaleMessage_ReadSale : IScaleMessage_ReadSale
    {
        public short Count { get; set; }
        public DateTime DateM { get; set; }
        public int Id { get; set; }
        public int MemId { get; set; } // شماره حافظه
        public short Priority { get; set; }
        public int ScaleId { get; set; }

        public BaseScaleMessage_ReadSale()
        {

        }

        /// <summary>
        /// short.Parse throws on null, non-numeric text or values above 32767, even though ScaleId
        /// is an int. The exception is logged and rethrown, so no object is built.
        /// </summary>
        public BaseScaleMessage_ReadSale(int memId, DateTime dateM, short count,
            string scaleNo, short priority, int x)
        {
            try
            {
                this.MemId = memId;
                this.DateM = dateM;
                this.Priority = priority;
                this.Count = count;
                this.ScaleId = short.Parse(scaleNo);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
                throw;
            }
        }
    }
}
