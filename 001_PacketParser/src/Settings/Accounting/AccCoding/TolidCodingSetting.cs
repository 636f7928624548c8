/*
 * Supplies Moein and Tafsil Guids for an export pair and a Mavad pair. Each getter replaces an
 * empty backing field with a ParentDefaults constant and keeps it.
 */
using PacketParser.DefaultsCoding;
using System;

namespace PacketParser.Settings.Accounting.AccCoding
{
    public class TolidCodingSetting
    {
        public Guid TolidExportMoeinGuid
        {
            get
            {
                if (tolidExportMoeinGuid == Guid.Empty)
                {
                    // Writing the fallback back means the first read fixes the field. Setting
                    // Guid.Empty later brings CLSMoein42 back on the next read.
                    tolidExportMoeinGuid = ParentDefaults.MoeinCoding.CLSMoein42;
                }
                return tolidExportMoeinGuid;
            }
            set
            {
                tolidExportMoeinGuid = value;
            }
        }

        public Guid TolidExportTafsilGuid
        {
            get
            {
                if (tolidExportTafsilGuid == Guid.Empty)
                {
                    // The Tafsil defaults here come from named constants rather than numbered
                    // ones.
                    tolidExportTafsilGuid = ParentDefaults.TafsilCoding.CLSTafsilTolidMahsolGuid;
                }
                return tolidExportTafsilGuid;
            }
            set
            {
                tolidExportTafsilGuid = value;
            }
        }

        public Guid TolidMavadMoeinGuid
        {
            get
            {
                if (tolidMavadMoeinGuid == Guid.Empty)
                {
                    // The Mavad pair uses CLSMoein40 and CLSTafsilTolidMavadGuid in the same way.
                    tolidMavadMoeinGuid = ParentDefaults.MoeinCoding.CLSMoein40;
                }
                return tolidMavadMoeinGuid;
            }
            set
            {
                tolidMavadMoeinGuid = value;
            }
        }

        public Guid TolidMavadTafsilGuid
        {
            get
            {
                if (tolidMavadTafsilGuid == Guid.Empty)
                {
                    tolidMavadTafsilGuid = ParentDefaults.TafsilCoding.CLSTafsilTolidMavadGuid;
                }
                return tolidMavadTafsilGuid;
            }
            set
            {
                tolidMavadTafsilGuid = value;
            }
        }

        /// <summary>
        /// Initialized to Guid.Empty, the marker every getter above checks for.
        /// </summary>
        private Guid tolidExportMoeinGuid = Guid.Empty;
        private Guid tolidExportTafsilGuid = Guid.Empty;
        private Guid tolidMavadMoeinGuid = Guid.Empty;
        private Guid tolidMavadTafsilGuid = Guid.Empty;
    }
}
