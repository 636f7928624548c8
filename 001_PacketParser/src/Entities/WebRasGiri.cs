/*
 * Document header holding dates, totals and its detail Items. The underscore-named totals such as
 * Sood_Total can be set. SoodMonthly, SoodTotal, TotalSum, RecordCounts and DayCounts always
 * return zero.
 */
using PacketParser.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace PacketParser.Entities
{
    public class WebRasGiri : IRasGiri
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime DateM { get; set; }

        public string DateSh
        {
            get
            {
                // Unlike RasGiriDetails, this date goes through Calendar.MiladiToCalture, and it
                // is recomputed on each read.
                return Calendar.MiladiToCalture(this.DateM);
            }
        }

        public int DayCounts => 0;
        public DateTime BaseDateM { get; set; }

        public string BaseDateSh
        {
            get
            {
                return Calendar.MiladiToCalture(BaseDateM);
            }
        }

        public int DayCount { get; set; }
        public int RecordCount { get; set; }
        public decimal Sood_Mounthly { get; set; }
        public decimal Sood_Total { get; set; }
        public decimal Sood_Percent { get; set; }
        public decimal Total_Sum { get; set; }
        public int RecordCounts => 0;

        public decimal SoodMonthly => Decimal.Zero;

        public decimal SoodTotal => Decimal.Zero;

        public float SoodPercent { get; set; }

        public decimal TotalSum => Decimal.Zero;
        /// <summary>
        /// The initializer, not the attribute, makes a new instance start with Status true.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public int HId { get; set; }
        public short Htype { get; set; }
        public int SanadID { get; set; }
        public Guid SanadGuid { get; set; }

        private SanadSt _sanadType;
        /// <summary>
        /// Access through IRasGiri reads and writes _sanadType, which also backs the public
        /// SanadType. A value set one way is therefore seen the other way.
        /// </summary>
        SanadSt IRasGiri.SanadType {
            get
            {
                return _sanadType;
            }
            set
            {
                _sanadType = value;
            }
        }

        public SanadSt SanadType { get => _sanadType; set => _sanadType = value; }

        /// <summary>
        /// Has no initializer, so Items is null until it is assigned.
        /// </summary>
        public List<WebRasGiriDet> Items { get; set; }

        public Guid TafsilGuid { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
    }
}
