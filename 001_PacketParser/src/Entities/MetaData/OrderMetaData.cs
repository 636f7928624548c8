/*
 * Order metadata: a people count plus tax data holding the bill type and a list of tax invoice
 * tracking results.
 */
using PacketParser.EventArgs.TaxService;
using System;
using System.Collections.Generic;

namespace PacketParser.Entities.MetaData
{
    public class OrderMetaData
    {
        public Int32 PeopleCount { get; set; }
        public OrderTaxMetaData Tax { get; set; }
    }

    public class OrderTaxMetaData
    {
        public EnTaxBillType TaxBillType { get; set; }
        public List<TaxInvoiceTrackingEventArgs> ResultList { get; set; }
    }
}
