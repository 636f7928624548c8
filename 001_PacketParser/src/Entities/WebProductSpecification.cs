/*
 * Product specification header identified by Guid, code and title, with its detail rows in a list
 * that stays null until assigned.
 */
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public class WebProductSpecification : IProductSpecification
    {
        public System.Guid SpecificationHeaderGuid { get; set; }
        public System.Guid Guid { get; set; }
        public long Code { get; set; }
        public string Title { get; set; }
        //**********================================
        public System.Collections.Generic.List<WebProductSpecificationDetail> ProductSpecificationDetail { get; set; }
    }
}
