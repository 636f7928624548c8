/*
 * A plain data record for a delivery list that implements ITozieList, holding its number, DateM
 * date, driver name and two mobile numbers, car number, description, cashier Guid, modified time,
 * status flag and Guid.
 */
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting.TozieList;
using System;

namespace PacketParser.Entities
{
    public class WebTozieList : ITozieList
    {
        public int Number { get; set; }

        public DateTime DateM { get; set; }

        public string DriverName { get; set; }

        public string DriverMobile1 { get; set; }

        public string DriverMobile2 { get; set; }

        public string CarNumber { get; set; }

        public string Description { get; set; }

        public Guid CashierGuid { get; set; }

        public DateTime Modified { get; set; }

        public bool Status { get; set; }

        public Guid Guid { get; set; }
    }
}
