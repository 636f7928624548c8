/*
 * Holds a web cashier's account record in WebCashier: identity, login name and hashed password,
 * default and permitted cash boxes, depots, visitors, banks and customers, and user settings. It
 * also holds the daily time windows in CashierTime. Both classes are plain property bags;
 * CashierTime only derives display strings and today's clock times from its two stored DateTime
 * values.
 */
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting;
using PacketParser.Settings.Accounting.UserSettings;
using System;
using System.Collections.Generic;

namespace PacketParser.Entities
{
    public class WebCashier : ICashier
    {
        public short Id { get; set; }

        public Guid Guid { get; set; }

        public Guid UserGuid { get; set; }
        public DateTime Modified { get; set; }


        public string Name { get; set; }

        public string UserName { get; set; }

        public byte[] HashedPassword { get; set; }

        public string Description { get; set; }

        public DateTime DateM { get; set; }

        public bool Status { get; set; }

        public List<CashierTime> CashierTime { get; set; }

        public UserSettings Settings { get; set; }

        public Guid? SandoghGuid { get; set; }

        public Guid? DepotGuid { get; set; }

        public Guid? VisitorGuid { get; set; }

        public Guid? BankGuid1 { get; set; }

        public Guid? BankGuid2 { get; set; }

        public Guid? BankGuid3 { get; set; }

        public Guid? BankGuid4 { get; set; }

        public Guid? CusGuid { get; set; }

        public Guid? DefaultCusGroup { get; set; }

        public bool AllVisitorAccess { get; set; }

        public bool AllSandoghsAccess { get; set; }

        public bool AllDepotsAccess { get; set; }

        public bool AllBanksAccess { get; set; }

        public short LoginAccess { get; set; }

        public Guid? ReceptionSmsCustomerGuid { get; set; }

        public Guid? PardakhtSmsCustomerGuid { get; set; }
    }

    public class CashierTime
    {
        public DateTime DTime1 { get; set; }

        /// <summary>
        /// Hour and minute are not zero-padded, so a DTime1 holding 9:05 gives "9:5".
        /// </summary>
        public string Time1 => $"{DTime1.Hour}:{DTime1.Minute}";

        /// <summary>
        /// Keeps only the hour and minute of DTime1 and puts them on today's date with seconds
        /// zeroed, so 14:30:45 becomes today at 14:30:00; it is recomputed on every read.
        /// </summary>
        public DateTime DateTime1 => new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DTime1.Hour, DTime1.Minute, 0);

        public DateTime DTime2 { get; set; }

        public string Time2 => $"{DTime2.Hour}:{DTime2.Minute}";

        /// <summary>
        /// Same rule as DateTime1, applied to DTime2.
        /// </summary>
        public DateTime DateTime2 => new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DTime2.Hour, DTime2.Minute, 0);
    }
}
