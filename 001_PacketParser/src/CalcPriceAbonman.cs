/*
 * Holds renewal price figures and order context for a lock serial, and can build a one-unit order
 * line for it. The Obsolete attribute with error set makes any reference to the class fail to
 * compile.
 */
using PacketParser.Entities;
using PacketParser.Settings;
using System;

namespace PacketParser
{
    [Obsolete("Transferd to sharedActivationBusiness", true)]
    public class CalcPriceAbonman
    {
        public decimal Tamdid5YearPrice { get; private set; }
        public decimal Tamdid10YearPrice { get; private set; }
        public decimal TamdidPrice { get; private set; }
        public decimal TamdidPrice_Total { get; private set; }


        public decimal EzafatPercent { get; private set; }
        public decimal EzafatPrice { get; private set; }
        public decimal KosoratPercent { get; private set; }
        public decimal KosoratPrice { get; private set; }



        /// <summary>
        /// Net renewal totals for 1, 5 and 10 year terms; like the other figures here, their
        /// setters are private, so they change only inside the class.
        /// </summary>
        public decimal TamdidPrice_Total_5year_Net { get; private set; }
        public decimal TamdidPrice_Total_10year_Net { get; private set; }
        public decimal TamdidPrice_Total_1year_Net { get; private set; }


        /// <summary>
        /// Builds an order line for one unit at the given price with no discount, takes the depot
        /// from DepotGuid and writes LkSerial into the Persian description text. On any exception
        /// it logs and returns null.
        /// </summary>
        private WebOrderDetail GenerateOrderDet(decimal price, Guid productGuid)
        {
            try
            {
                var v = new WebOrderDetail
                {
                    Quantity = 1,
                    Price = price,
                    Description = $"سریال قفل:{LkSerial}",
                    DepotGuid = DepotGuid,
                    Discount = 0,
                    ProductGuid = productGuid
                };

                return v;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        public WebOrder Order { get; private set; }
        public AbonmanSettings Abonman { get; private set; }
        public long LkSerial { get; private set; }
        public Guid TafsilGuid { get; private set; }
        public Guid UserAccGuid { get; private set; }
        public Guid DepotGuid { get; private set; }
    }
}
