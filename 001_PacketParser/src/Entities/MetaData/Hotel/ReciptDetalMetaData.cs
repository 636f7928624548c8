/*
 * Holds travel details for a receipt line: travel device and reason enums, a starting city, a
 * decimal flight number, and adult, child and baby counts.
 */
namespace PacketParser.Entities.MetaData.Hotel
{
    public class ReciptDetalMetaData
    {
        public EnDeviceTravel DeviceTeravel { get; set; }

        public EnReasonTravel ReasonTeravel { get; set; }
        public string BiginingCity { get; set; }
        public decimal FlighNumber { get; set; }
        public int AdultCount { get; set; }
        public int ChildCount { get; set; }
        public int BabyCount { get; set; }

    }
}
