/*
 * Declares an empty LkInfoMeta and the ActivationTBL record with messages, serials, a number, ST
 * and two dates. DateSH and ExpiredDateSH convert DateM and ExpiredDateM through
 * Calendar.MiladiToShamsi, and their setters discard any value.
 */
using System;

namespace PacketParser.Entities.Department
{
    public class LkInfoMeta
    {
    }

    public class ActivationTBL
    {
        public int ID { get; set; }
        public string InputMsg { get; set; }
        public string DateSH { get => Calendar.MiladiToShamsi(DateM); set { } }
        public DateTime DateM { get; set; } = DateTime.Now;
        public long LKSerial { get; set; }
        public string SoftSerial { get; set; }
        public string OutputMsg { get; set; } = "";
        public string Number { get; set; } = "";
        public string ExpiredDateSH { get => Calendar.MiladiToShamsi(ExpiredDateM); set { } }
        public DateTime ExpiredDateM { get; set; }
        public Int64 RefrencedID { get; set; }
        public Int16 ST { get; set; }
    }
}
