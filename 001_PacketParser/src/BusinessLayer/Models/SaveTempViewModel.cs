/*
 * Row for a saved temporary entry tied to another record by AsGuid and AsType. Display text for
 * the type, date and time is derived on each read.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.BusinessLayer.Models
{
    public class SaveTempViewModel
    {
        public Guid Guid { get; set; }
        public Guid AsGuid { get; set; }
        public Document AsType { get; set; }

        public string AsTypeStr => AsType.GetDisplay();
        public DateTime DateM { get; set; }
        public string DateSh => Calendar.MiladiToShamsi(DateM);
        /// <summary>
        /// Hour and minute are not zero-padded, so 9:05 is shown as "9:5".
        /// </summary>
        public string Time => string.Format("{0}:{1}", DateM.Hour, DateM.Minute);
        public int Id2 { get; set; }
        public string Description { get; set; }
        public bool Status { get; set; }
    }
}
