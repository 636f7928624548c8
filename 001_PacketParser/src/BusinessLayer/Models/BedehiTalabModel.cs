/*
 * Groups a date string with a decimal Sum and a decimal Count.
 */
namespace PacketParser.BusinessLayer.Models
{
    public class BedehiTalabModel
    {
        public string DateSh { get; set; }
        public decimal Sum { get; set; }
        public decimal Count { get; set; }
    }
}
