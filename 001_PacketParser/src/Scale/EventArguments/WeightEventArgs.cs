/*
 * Event data for one scale reading: optional weight, price and total price, the MicroScaleInfo
 * sender and a date. The second constructor stores all five values as passed; TotalPrice is never
 * computed from Weight and Price.
 */
using System;

namespace PacketParser.Scale.EventArguments
{
    
    public class WeightEventArgs
    {
        public decimal? Weight { get; set; }
        public decimal? Price { get; set; }
        public decimal? TotalPrice { get; set; }
        public MicroScaleInfo Sender { get; set; }
        public DateTime Date { get; set; } 

        public WeightEventArgs()
        {
            
        }

        public WeightEventArgs(decimal? weight,decimal? price,decimal? totalPrice,MicroScaleInfo sender,DateTime date)
        {
            Weight = weight;
            Price = price;
            TotalPrice = totalPrice;
            Sender = sender;
            Date = date;
        }
    }
}
