/*
 * Data carriers for tax-service results. They cover the outcome of sending an order's invoice and
 * tracking responses with a nested success flag and error list. They also cover a lookup by order,
 * reference and uid.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;

namespace PacketParser.EventArgs.TaxService
{
    public class TaxInvoiceResultEventArgs
    {
        public string InternaleSerial { get; set; }
        public Guid OrderGuid { get; set; }
        public Document OrderType { get; set; }
        public EnTaxResult TaxResult { get; set; }
        public string TaxRefrenceNumber { get; set; }
        public string TaxResultErrorCode { get; set; }
        public string TaxResultMessage { get; set; }
        /// <summary>
        /// Nullable, so a result can come without a send date.
        /// </summary>
        public DateTime? TaxSendDate { get; set; }
        public string Uid { get; set; }
    }
    public class TaxInvoiceTrackingEventArgs
    {
        public string ReferenceNumber { get; set; }
        public string Uid { get; set; }
        public string Status { get; set; }
        public InvoiceTrackingModel Data { get; set; }
        public string PacketType { get; set; }
        public string FiscalId { get; set; }
        public Guid OrderGuid { get; set; }
    }
    public class InvoiceTrackingModel
    {
        public string ConfirmationReferenceId { get; set; }
        public bool Success { get; set; }
        /// <summary>
        /// Each entry pairs a code with a message; the list is null unless it is set, since no list
        /// is created here.
        /// </summary>
        public List<InvoiceTrackingResultModel> Error { get; set; }


    }
    public class InvoiceTrackingResultModel
    {
        public string Code { get; set; }
        public string Message { get; set; }
    }

    public class InvoiceTrackingEventArgs
    {
        public Guid OrderGuid { get; set; }
        public string RefrenceId { get; set; }
        public string Uid { get; set; }
    }
}
