/*
 * Holds TarazHesab report criteria. All fields are non-nullable, so unset dates and codes keep
 * their default values: DateTime.MinValue and zero.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.Filters
{
    public class TarazHesabFilter
    {
        public TarazType Type { get; set; }
        public DateTime Date1 { get; set; }
        public DateTime Date2 { get; set; }
        
        /// <summary>
        /// Kol, moein and tafsil codes each come as a numbered pair. The kol codes are int, while
        /// the moein and tafsil codes are long.
        /// </summary>
        public int KolCode1 { get; set; }
        public int KolCode2 { get; set; }
        public long MoeinCode1 { get; set; }
        public long MoeinCode2 { get; set; }
        public long TafsilCode1 { get; set; }
        public long TafsilCode2 { get; set; }
        public int SanadNumberRefrencedId { get; set; }
        public int SanadTypesRefrencedId { get; set; }
    }
}
