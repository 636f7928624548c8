/*
 * Describes a customer's visit schedule. The last and next visit dates are stored as DateTime, and
 * each is also exposed as a Shamsi string that Calendar.MiladiToShamsi computes on every read.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.BusinessLayer.Models
{
    public class CustomerVisitPriodModel
    {
        public Guid TafsilGuid { get; set; }
        public string TafsilName { get; set; }
        public DateTime LastVisitDateM { get; set; }
        public string LastVisitDateSh
        {
            get
            {
                return Calendar.MiladiToShamsi(LastVisitDateM);
            }
        }
        public DateTime NextVisitDateM { get; set; }
        public string NextVisitDateSh
        {
            get
            {
                return Calendar.MiladiToShamsi(NextVisitDateM);
            }
        }
        public EnVisitPeriod PriodType { get; set; }
   
        public string PriodTypeStr
        {
            get
            {
                // Reads the display text that GetDisplay gives for the EnVisitPeriod value.
                return PriodType.GetDisplay();

            }
        }

      /// <summary>
      /// Joins the period text and Term. For a PriodTypeStr of "X" and a Term of 3, this gives "X
      /// (3)".
      /// </summary>
      public string PriodForDisplay => string.Format(format: "{0} ({1})", arg0: PriodTypeStr, arg1: Term);

        public int Term { get; set; }
    }
}
