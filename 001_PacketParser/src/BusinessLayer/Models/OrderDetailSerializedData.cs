/*
 * Groups the PercentageMode values of an order detail in one object with no logic: discount, the
 * four Visitor slots, tax and Avarez. Each mode is set independently of the others.
 */
namespace PacketParser.BusinessLayer.Models
{
    public class OrderDetailSerializedData
    {
        public Entities.PercentageMode DiscountMode { get; set; }
        public Entities.PercentageMode Visitor1Mode { get; set; }
        public Entities.PercentageMode Visitor2Mode { get; set; }
        public Entities.PercentageMode Visitor3Mode { get; set; }
        public Entities.PercentageMode Visitor4Mode { get; set; }
        public Entities.PercentageMode TaxMode { get; set; }
        public Entities.PercentageMode AvarezMode { get; set; }
    }
}
