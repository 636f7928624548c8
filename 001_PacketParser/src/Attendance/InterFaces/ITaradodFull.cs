/*
 * Declares one person's totals for a Year and Month given as strings. Most totals come in two
 * forms: an int (such as SumKarkerd) and one or more strings named *ForDisplay, *Display or *Time.
 * Every member has a setter, so nothing in this interface ties a string to its int; whoever fills
 * the object sets both. Counts are short and sums are int, while the per-day rows sit in
 * ListTaradodDets.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities.Attendance;

namespace PacketParser.Attendance.InterFaces
{
    /// <summary>
    /// The monthly attendance totals of a person. Members as implemented by WebAttTaradodFull.
    /// </summary>
    public interface ITaradodFull
    {
        /// <summary>
        /// Int form; SumKarkerdForDisplay and SumKarkerdTime are its separately settable text
        /// forms.
        /// </summary>
        int SumKarkerd { get; set; }
        int SumMoazzafi { get; set; }
        string SumMovazafiForDisplay { get; set; }
        string SumKarkerdForDisplay { get; set; }
        short CountKarkerd { get; set; }
        /// <summary>
        /// The total and its Begin, Mid and End parts are separate setters, so nothing here
        /// enforces that the parts add up to the total.
        /// </summary>
        int SumKasrkar { get; set; }
        int SumKasrkarBegin { get; set; }
        int SumKasrkarMid { get; set; }
        int SumKasrkarEnd { get; set; }
        int SumEzafekar { get; set; }
        string SumEzafekarForDisplay { get; set; }
        string SumKasrkarForDisplay { get; set; }
        int SumEzafekarBegin { get; set; }
        int SumEzafekarMid { get; set; }
        int SumEzafekarEnd { get; set; }
        short CountMorakhasiNotSalary { get; set; }
        short CountMorakhasiWithSalary { get; set; }
        short CountMorakhasi { get; set; }
        short CountMorakhasiEstelaji { get; set; }
        short CountMorakhasiEstehghaghi { get; set; }
        short MissionDaily { get; set; }
        short JarimeRoz { get; set; }
        short CountDelayBeginShift { get; set; }
        short CountGheybat { get; set; }
        int GheybatMin { get; set; }
        int SumGheybatMin { get; set; }
        short CountTatil { get; set; }
        short CountNaghes { get; set; }
        short Countshift { get; set; }
        int Sumshift { get; set; }
        string SumShiftTime { get; set; }
        /// <summary>
        /// DateMin and DateMax hold the earliest and latest DateTime of the covered period as set
        /// by the filler.
        /// </summary>
        DateTime DateMin { get; set; }
        DateTime DateMax { get; set; }
        int PersonId { get; set; }
        /// <summary>
        /// One WebAttTaradodFullDet per row; it can be null until assigned.
        /// </summary>
        List<WebAttTaradodFullDet> ListTaradodDets { get; set; }
        long CodeTafsil { get; set; }
        string FullName { get; set; }
        /// <summary>
        /// Year and Month are strings, not numbers.
        /// </summary>
        string Year { get; set; }
        string Month { get; set; }
        /// <summary>
        /// Three separate day counts.
        /// </summary>
        short CountWorkdayHoghogh { get; set; }
        short CountWorkdayBime { get; set; }
        short CountWorkdayMaliyat { get; set; }
        int SumWorkVacation { get; set; }
        int SumWorkMission { get; set; }
        int SumWorkNightWork { get; set; }
        int SumNobatKari1 { get; set; }
        int SumNobatKari2 { get; set; }
        int SumNobatKari3 { get; set; }
        int SumFriDayWork { get; set; }
        int SumTatilDayWork { get; set; }
        int SumJarimeRoz { get; set; }
        /// <summary>
        /// The *Time strings repeat the int sums above as text and are set on their own.
        /// </summary>
        string SumKarkerdTime { get; set; }
        string SumMoazzafiTime { get; set; }
        string SumKasrkarTime { get; set; }
        string SumKasrkarBeginTime { get; set; }
        string SumKasrkarMidTime { get; set; }
        string SumKasrkarEndTime { get; set; }
        string SumEzafekarTime { get; set; }
        string SumEzafekarBeginTime { get; set; }
        string SumEzafekarMidTime { get; set; }
        string SumEzafekarEndTime { get; set; }
        string SumEzafekarBeginForDisplay { get; set; }
        string SumEzafekarMidForDisplay { get; set; }
        string SumEzafekarEndDisplay { get; set; }
        string SumKasrkarBeginForDisplay { get; set; }
        string SumKasrkarMidForDisplay { get; set; }
        string SumKasrkarEndDisplay { get; set; }
        string SumWorkVacationTime { get; set; }
        string SumWorkMissionTime { get; set; }
        string SumWorkNightWorkTime { get; set; }
        string SumNobatKari1Time { get; set; }
        string SumNobatKari2Time { get; set; }
        string SumNobatKari3Time { get; set; }
        string SumWorkHalioDayWorkTime { get; set; }
        string SumWorkTatilWorkTime { get; set; }
    }
}
