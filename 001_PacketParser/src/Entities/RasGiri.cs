/*
 * Holds one record's dates, counters, amounts, ten spare text fields, id and Guid links and a list
 * of RasGiriDetails items, and implements IRasGiri and IHasGuid. The Sh strings are read-only and
 * recomputed from their DateTime on every read, and several read-only numbers return a fixed 0.
 */
using System;
using System.Collections.Generic;


namespace PacketParser.Entities
{
    public class RasGiri : IRasGiri, IHasGuid
    {
        private SanadSt _sanadType;

        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime DateM { get; set; }


        /// <summary>
        /// Has no setter, so it always follows DateM: assigning a new DateM changes the next value
        /// read here.
        /// </summary>
        public string DateSh
        {
            get { return Calendar.MiladiToShamsi(this.DateM); }
        }

        /// <summary>
        /// Returns the constant 0 and does not read DayCount, which is a separate settable value;
        /// the same holds for RecordCounts, SoodMonthly, SoodTotal and TotalSum below.
        /// </summary>
        public int DayCounts { get { return 0; } }

        public DateTime BaseDateM { get; set; }


        public string BaseDateSh
        {
            get { return Calendar.MiladiToShamsi(this.BaseDateM); }
        }

        public int DayCount { get; set; }
        public int RecordCount { get; set; }
        public decimal Sood_Mounthly { get; set; }
        public decimal Sood_Total { get; set; }
        public decimal Sood_Percent { get; set; }
        public decimal Total_Sum { get; set; }

        public string Reserve1 { get; set; }
        public string Reserve2 { get; set; }
        public string Reserve3 { get; set; }
        public string Reserve4 { get; set; }
        public string Reserve5 { get; set; }
        public string Reserve6 { get; set; }
        public string Reserve7 { get; set; }
        public string Reserve8 { get; set; }
        public string Reserve9 { get; set; }
        public string Reserve10 { get; set; }

        public int RecordCounts { get { return 0; } }
        public decimal SoodMonthly { get { return 0; } }
        public decimal SoodTotal { get { return 0; } }

        public float SoodPercent { get; set; }

        public decimal TotalSum { get { return 0; } }

        public int HId { get; set; }
        public short Htype { get; set; }
        public int SanadID { get; set; }
        public Guid SanadGuid { get; set; }

        /// <summary>
        /// Through IRasGiri, SanadType reads and writes _sanadType as a SanadSt; the public short
        /// SanadType below is a different property, and setting one leaves the other unchanged.
        /// </summary>
        SanadSt IRasGiri.SanadType { get => _sanadType; set => _sanadType = value; }
        public short SanadType { get; set; }
        public List<RasGiriDetails> Items { get; set; }
        public Guid TafsilGuid { get; set; }

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        /// <summary>
        /// A new instance starts with Status true.
        /// </summary>
        public bool Status { get; set; } = true;

    }
}
