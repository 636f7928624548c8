/*
 * Declares one day row of a person's attendance: DateM with its DateSh string, int amounts, text
 * times, and a System.Drawing.Color for each item shown. The Manula*Time strings are each paired
 * with a ColorManula* color. MonthOfDateSh, YearOfDateSh, KarkardForDisplay and
 * StatuseTaradodForDisplay are get-only, so implementers derive them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PacketParser.Entities.Attendance;

namespace PacketParser.Attendance.InterFaces
{
    /// <summary>
    /// One day of a person's attendance. Members as implemented by WebAttTaradodFullDet.
    /// </summary>
    public interface ITaradodFullDet
    {
        /// <summary>
        /// The pairs belonging to this day; it can be null until assigned.
        /// </summary>
        List<WebAttCoupleTaradod> CoupleTaradods { get; set; }
        bool ReloadNextRow { get; set; }
        string ManulaEzafeKarTime { get; set; }
        string ManulaKasreKarTime { get; set; }
        string ManulaMissionTime { get; set; }
        string ManulaVacationTime { get; set; }
        string ManulaFridayTime { get; set; }
        string ManulaShiftTime1 { get; set; }
        string ManulaShiftTime2 { get; set; }
        string ManulaShiftTime3 { get; set; }
        string ManulaAbsentTime { get; set; }
        string ManulaNightTime { get; set; }
        /// <summary>
        /// Each Color pairs with the Manula string of the same name.
        /// </summary>
        Color ColorManulaEzafeKar { get; set; }
        Color ColorManulaKasreKarTime { get; set; }
        Color ColorManulaMissionTime { get; set; }
        Color ColorManulaVacationTime { get; set; }
        Color ColorManulaFridayTime { get; set; }
        Color ColorManulaShiftTime1 { get; set; }
        Color ColorManulaShiftTime2 { get; set; }
        Color ColorManulaShiftTime3 { get; set; }
        Color ColorManulaAbsentTime { get; set; }
        Color ColorManulaNightTime { get; set; }
        string KkTime { get; set; }
        string EkTime { get; set; }
        string HozorTime { get; set; }
        string MorSaatiTime { get; set; }
        string MissionTime { get; set; }
        long CodeTafsil { get; set; }
        string FullName { get; set; }
        string Family { get; set; }
        string FirstName { get; set; }
        DateTime DateM { get; set; }
        string ShiftTime { get; set; }
        string GheybatTime { get; set; }
        string Dayofweek { get; set; }
        bool CanEditV { get; set; }
        bool CanEditK { get; set; }
        Color ColorEk { get; set; }
        /// <summary>
        /// DateSh is settable on its own, so it is not tied to DateM here.
        /// </summary>
        string DateSh { get; set; }
        int DetailStatusTypeTaradod { get; set; }
        string TatilRasmiToolTip { get; set; }
        string MorakhasiToolTip { get; set; }
        int GheybatMin { get; set; }
        short DayofShMonth { get; set; }
        /// <summary>
        /// Get-only, like YearOfDateSh.
        /// </summary>
        int MonthOfDateSh { get; }
        int YearOfDateSh { get; }
        Color ColorKk { get; set; }
        int KasrKar { get; set; }
        int KasreKarBeginShift { get; set; }
        int JarimeRoz { get; set; }
        int KasreKarEndShift { get; set; }
        int KasreKarMidShift { get; set; }
        int EzafeKar { get; set; }
        int EzafeKarBeginShift { get; set; }
        int EzafeKarEndShift { get; set; }
        int EzafeKarMidShift { get; set; }
        int Karkard { get; set; }
        /// <summary>
        /// Get-only text form of Karkard.
        /// </summary>
        string KarkardForDisplay { get; }
        int OnFriDayWorkKarkard { get; set; }
        int OnTatilWorkKarkard { get; set; }
        int ShiftWorkKarkard1 { get; set; }
        int ShiftWorkKarkard2 { get; set; }
        int ShiftWorkKarkard3 { get; set; }
        int NightWorkKarkard { get; set; }
        int LunchTime { get; set; }
        int SumShiftMinuts { get; set; }
        int SumMoazafiMinutes { get; set; }
        /// <summary>
        /// Enum status, with a get-only text form and three settable colors.
        /// </summary>
        StatuseTaradodEnumType StatuseTaradod { get; set; }
        string StatuseTaradodForDisplay { get; }
        Color StatuseTaradodColor { get; set; }
        Color StatuseTaradodForeColor { get; set; }
        Color StatuseTaradodForeColorHeader { get; set; }
    }
}
