/*
 * Row for one order with Guid, Id2, DateSabt and TotalSum. DateSh is derived from DateSabt on
 * every read.
 */
using System;

namespace PacketParser.BusinessLayer.Models
{
    public class OrderNotPayedViewModel
    {
        public Guid Guid { get; set; }

        public int Id2 { get; set; }

        public DateTime DateSabt { get; set; }
        public string DateSh => Calendar.MiladiToShamsi(DateSabt);
        public decimal TotalSum { get; set; }
    }
}
