/*
 * Holds one person's attendance summary for a period: integer totals for work, shortfall,
 * overtime, leave, absence and shifts, their matching string forms, the date range, and the
 * per-day detail rows. It contains no logic, so each string form such as SumKarkerdTime or
 * SumKarkerdForDisplay is set on its own and is never derived from the matching integer.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PacketParser.Attendance.InterFaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;

namespace PacketParser.Entities.Attendance
{
    public class WebAttTaradodFull : ITaradodFull
    {

        #region Properties



        public int SumKarkerd { get; set; }
        public int SumMoazzafi { get; set; }

        public string SumMovazafiForDisplay { get; set; }
        public string SumKarkerdForDisplay { get; set; }
        public short CountKarkerd { get; set; }

        /// <summary>
        /// An explicit interface implementation with its own backing value, separate from the
        /// public CountKarkerd above. E.g. after setting obj.CountKarkerd = 3, reading it through
        /// an ITaradodFull reference still gives 0 until it is set through that reference.
        /// </summary>
        short ITaradodFull.CountKarkerd { get; set; }
        public int SumKasrkar { get; set; }
        public int SumKasrkarBegin { get; set; }
        public int SumKasrkarMid { get; set; }
        public int SumKasrkarEnd { get; set; }
        public int SumEzafekar { get; set; }

        public string SumEzafekarForDisplay { get; set; }
        public string SumKasrkarForDisplay { get; set; }
        public int SumEzafekarBegin { get; set; }
        public int SumEzafekarMid { get; set; }
        public int SumEzafekarEnd { get; set; }
        /// <summary>
        /// Each leave count is stored on its own; CountMorakhasi is not computed from the two
        /// counts above it.
        /// </summary>
        public short CountMorakhasiNotSalary { get; set; }
        public short CountMorakhasiWithSalary { get; set; }
        public short CountMorakhasi { get; set; }

        public short CountMorakhasiEstelaji { get; set; }
        public short CountMorakhasiEstehghaghi { get; set; }
        public short MissionDaily { get; set; }
        public short JarimeRoz { get; set; }
        public short CountDelayBeginShift { get; set; }

        public short CountGheybat { get; set; }
        public int GheybatMin { get; set; }

        public int SumGheybatMin { get; set; }
        public short CountTatil { get; set; }
        public short CountNaghes { get; set; }
        public short Countshift { get; set; }
        public int Sumshift { get; set; }
        public string SumShiftTime { get; set; }
        /// <summary>
        /// The period bounds are stored as given; nothing here checks that DateMin is not after
        /// DateMax.
        /// </summary>
        public DateTime DateMin { get; set; }
        public DateTime DateMax { get; set; }

        public int PersonId { get; set; }

        /// <summary>
        /// Starts as an empty list, so detail rows can be added without a null check unless the
        /// list is replaced.
        /// </summary>
        public List<WebAttTaradodFullDet> ListTaradodDets { get; set; } = new List<WebAttTaradodFullDet>();

        /// <summary>
        /// Defaults to 0 until a detail account code is assigned.
        /// </summary>
        public long CodeTafsil { get; set; } = 0;
        public string FullName { get; set; }

        /// <summary>
        /// Year and Month hold the "---" placeholder until real values are set.
        /// </summary>
        public string Year { get; set; } = "---";
        public string Month { get; set; } = "---";


        public short CountWorkdayHoghogh { get; set; }
        public short CountWorkdayBime { get; set; }
        public short CountWorkdayMaliyat { get; set; }


        public int SumWorkVacation { get; set; }
        public int SumWorkMission { get; set; }
        public int SumWorkNightWork { get; set; }
        public int SumNobatKari1 { get; set; }
        public int SumNobatKari2 { get; set; }
        public int SumNobatKari3 { get; set; }
        public int SumFriDayWork { get; set; }
        public int SumTatilDayWork { get; set; }
        public int SumJarimeRoz { get; set; }

        /// <summary>
        /// These time strings are stored as given and are not formatted or checked against the
        /// integer sums above.
        /// </summary>
        public string SumKarkerdTime { get; set; }
        public string SumMoazzafiTime { get; set; }
        public string SumKasrkarTime { get; set; }
        public string SumKasrkarBeginTime { get; set; }
        public string SumKasrkarMidTime { get; set; }
        public string SumKasrkarEndTime { get; set; }
        public string SumEzafekarTime { get; set; }

        public string SumEzafekarBeginTime { get; set; }
        public string SumEzafekarMidTime { get; set; }
        public string SumEzafekarEndTime { get; set; }


        /// <summary>
        /// The End entries here are named SumEzafekarEndDisplay and SumKasrkarEndDisplay, not
        /// ...EndForDisplay, so callers must use those exact names.
        /// </summary>
        public string SumEzafekarBeginForDisplay { get; set; }

        public string SumEzafekarMidForDisplay { get; set; }

        public string SumEzafekarEndDisplay { get; set; }

        public string SumKasrkarBeginForDisplay { get; set; }

        public string SumKasrkarMidForDisplay { get; set; }

        public string SumKasrkarEndDisplay { get; set; }
        public string SumWorkVacationTime { get; set; }
        public string SumWorkMissionTime { get; set; }
        public string SumWorkNightWorkTime { get; set; }
        public string SumNobatKari1Time { get; set; }
        public string SumNobatKari2Time { get; set; }
        public string SumNobatKari3Time { get; set; }
        public string SumWorkHalioDayWorkTime { get; set; }
        public string SumWorkTatilWorkTime { get; set; }


        #endregion

    }
}
