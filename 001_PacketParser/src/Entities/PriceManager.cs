/*
 * Pairs a price with its type and a title, and offers text forms using the N0 format, which rounds
 * to whole units and adds group separators.
 */
using Serilog;
using System;

namespace PacketParser.Entities
{
    public class PriceManager
    {
        public PriceManager()
        {

        }
        /// <summary>
        /// Gives each price a new Guid. A null or empty title falls back to the display text of
        /// priceType.
        /// </summary>
        public PriceManager(EnPriceType priceType, decimal price, string title = "")
        {
            try
            {
                Guid = Guid.NewGuid();
                Price = price;
                PriceType = priceType;
                if (!string.IsNullOrEmpty(title))
                    Title = title;
                else
                    Title = priceType.GetDisplay();
            }
            catch (Exception e)
            {
                Log.Error(e, "");
            }
        }

        public Guid Guid { get; set; }
        public EnPriceType PriceType { get; set; }
        public decimal Price { get; set; }
        public string PriceString { get => $"{Price:N0}"; }
        public string Title { get; set; }
        /// <summary>
        /// For example, Title "Base" with Price 1234.6 gives "Base (1,235)" under a culture that
        /// groups digits with commas.
        /// </summary>
        public string TitleForDisplay { get => $"{Title} ({Price:N0})"; }
    }
}
