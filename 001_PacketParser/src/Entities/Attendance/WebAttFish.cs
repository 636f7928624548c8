/*
 * Holds one attendance record for a person as plain settable properties with no behaviour of its
 * own. It has identifiers, a start and an end date each kept twice, many paired int and decimal
 * item values, stored totals and day counts, and a detail string. Whatever fills the object must
 * keep related values consistent, because nothing here derives or checks one property from
 * another.
 */
using System;

namespace PacketParser.Entities.Attendance
{
    public class WebAttFish
    {
        /// <summary>
        /// Id and PersonId are plain ints; nothing in this class links them to another record or
        /// checks that they are positive.
        /// </summary>
        public int Id { get; set; }
        public int PersonId { get; set; }
        public int FishNo { get; set; }
        /// <summary>
        /// Each date has two forms, a DateTime in the ...M property and a string in the ...Sh
        /// property, and nothing here keeps them in step, so updating one means updating the other
        /// too.
        /// </summary>
        public DateTime DateStartM { get; set; }

        public string DateStartSh { get; set; }
        public DateTime DateEndM { get; set; }
        public string DateEndSh { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// St, VacationST and IsPrint are raw short codes with no enum or range check, so any short
        /// value is accepted.
        /// </summary>
        public short St { get; set; }
        public short VacationST { get; set; }
        /// <summary>
        /// From here most items come as an int ...Min property and a decimal ...Price property;
        /// they are independent, so setting a Min never changes its Price.
        /// </summary>
        public int KarkerdMin { get; set; }
        public decimal KarkerdPrice { get; set; }
        public int EzafeMin { get; set; }
        public decimal EzafePrice { get; set; }
        public int EzafeMin1 { get; set; }
        public decimal EzafePrice1 { get; set; }
        public int EzafeMin2 { get; set; }
        public decimal EzafePrice2 { get; set; }
        public int EzafeMin3 { get; set; }
        public decimal EzafePrice3 { get; set; }
        public int ShabMin { get; set; }
        public decimal ShabPrice { get; set; }
        public int NobatMin1 { get; set; }
        public int NobatMin2 { get; set; }
        public int NobatMin3 { get; set; }
        public decimal NobatPrice1 { get; set; }
        public decimal NobatPrice2 { get; set; }
        public decimal NobatPrice3 { get; set; }
        public int JomeMin { get; set; }
        public int TatilMin { get; set; }
        public int Mozafimin { get; set; }
        public int JarimeRoz { get; set; }
        public decimal JomePrice { get; set; }
        public decimal TatilPrice { get; set; }
        public decimal JarimePrice { get; set; }
        public int VacationMin { get; set; }
        public decimal VacationPrice { get; set; }
        /// <summary>
        /// VacationRemind and MissionRoz are double rather than int, so they can hold fractional
        /// values such as 1.5.
        /// </summary>
        public double VacationRemind { get; set; }
        public int VacationMinUsed { get; set; }
        public int GheybatRoze { get; set; }
        public int GheybatMin { get; set; }
        public decimal GheybatPrice { get; set; }
        public double MissionRoz { get; set; }
        public decimal MissionPrice { get; set; }
        public int KasrMin { get; set; }
        public decimal KasrPrice { get; set; }
        public int KasrMin1 { get; set; }
        public decimal KasrPrice1 { get; set; }
        public int KasrMin2 { get; set; }
        public decimal KasrPrice2 { get; set; }
        public int KasrMin3 { get; set; }
        public decimal KasrPrice3 { get; set; }
        public short IsPrint { get; set; }
        /// <summary>
        /// The Sum... and AVG... values are stored, not computed from the item properties above, so
        /// changing an item leaves every total untouched.
        /// </summary>
        public decimal SumKarkerd { get; set; }
        public decimal SumEzafehKar1 { get; set; }
        public decimal SumEzafehKar2 { get; set; }
        public decimal SumEzafehKar3 { get; set; }
        public decimal SumShabKar { get; set; }
        public decimal SumVacation { get; set; }
        public decimal SumVacationRemind { get; set; }
        public decimal SumNobatKar { get; set; }
        public decimal AVGNobatKary { get; set; }
        public decimal SumJomeKary { get; set; }
        public decimal SumKasrKar1 { get; set; }
        public decimal SumKasrKar2 { get; set; }
        public decimal SumKasrKar3 { get; set; }
        public decimal SumGheybat { get; set; }
        public decimal SumMission { get; set; }
        public decimal SumTotalKarkard { get; set; }
        public decimal SumMazaya { get; set; }
        public decimal SumKosorat { get; set; }
        public decimal SumKhales { get; set; }
        /// <summary>
        /// The Count... properties are short, so each one caps at 32767.
        /// </summary>
        public short CountKarKerd { get; set; }
        public short CountKarKerdBime { get; set; }
        public short CountKarKerdMaliat { get; set; }
        public short CountDaysOfMonth { get; set; }
        public short CountShift { get; set; }
        public short CountVacationWithHoghogh { get; set; }
        public short CountVacationNotHoghogh { get; set; }
        public short CountMorakhasi { get; set; }
        public short CountGheybat { get; set; }
        public short CountNaghes { get; set; }
        public short CountTatil { get; set; }
        /// <summary>
        /// JsonFishDet is held as one raw string; this class neither parses nor validates it.
        /// </summary>
        public string JsonFishDet { get; set; }
    }
}
