/*
 * Status report definition per document type, with name, metadata, delivery fields and two minute
 * thresholds.
 */
using PacketParser.Entities.Interfaces.Accounting;
using PacketParser.Entities.MetaData;
using System;

namespace PacketParser.Entities
{
    public class WebSanadStatusReport : ISanadStatusReport
    {
        public int Id { get; set; }
        public Document AsType { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        //*******************
        public DateTime Modified { get; set; }
        public bool Status { get; set; }
        public Guid Guid { get; set; }
        /// <summary>
        /// MetaData is a SanadStatusReportMetaData object held by reference and stays null until
        /// assigned.
        /// </summary>
        public SanadStatusReportMetaData MetaData { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced {get;set;}
        /// <summary>
        /// WarningMinutes and ErrorMinutes are plain minute counts. Nothing here orders them or
        /// limits their range.
        /// </summary>
        public int WarningMinutes { get; set; }
        public int ErrorMinutes { get; set; }
    }
}
