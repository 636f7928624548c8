/*
 * A dated amount against a TafsilGuid, with its own Guid, modification time and Status flag.
 * DateSH has no setter and is computed from DateM through Calendar.MiladiToShamsi on every read.
 */
using PacketParser.Entities.Interfaces;
using System;
using System.ComponentModel;

namespace PacketParser.Entities
{
    public class RasGiriDetails : IRasGiriDet
    {
        public int Id { get; set; }
        public DateTime DateM { get; set; }

        public string DateSH
        {
            get
            {
                return Calendar.MiladiToShamsi(DateM);
            }
        }
        public Guid TafsilGuid { get; set; }
        public decimal Price { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public string Description { get; set; }
    }
}
