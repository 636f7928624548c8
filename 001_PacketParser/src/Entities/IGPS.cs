/*
 * Location point contract for a user identified both by the int UId and by UserAccGuid.
 * Coordinates, speeds, distances and durations are decimals, which hold base-10 values exactly,
 * unlike double.
 */
using System;

namespace PacketParser.Entities {
    public interface IGPS : Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid {

        decimal Accuracy { get; set; }

        EnGpsActivity Activity { get; set; }

        decimal Altitude { get; set; }

        decimal Bearing { get; set; }

        string ColorHex { get; set; }

        DateTime DateM { get; set; }

        string Description { get; set; }

        decimal Distance { get; set; }

        decimal FromLastPointDistance { get; set; }

        decimal FromStartPointDistance { get; set; }

        /// <summary>
        /// GPSTime and DateM are separate settable DateTime values, so a point keeps both
        /// independently.
        /// </summary>
        DateTime GPSTime { get; set; }

        string Icon { get; set; }

        decimal Latitude { get; set; }

        decimal Longitude { get; set; }

        decimal PointDurationSeconds { get; set; }

        /// <summary>
        /// Has no setter, so callers can write only PointDurationSeconds and the implementer
        /// supplies this text.
        /// </summary>
        string PointDurationTime { get; }

        int PreviewsID { get; set; }

        decimal Speed { get; set; }

        decimal Time { get; set; }

        int UId { get; set; }

        Guid UserAccGuid { get; set; }
    }
}
