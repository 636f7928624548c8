/*
 * Holds search criteria for BedehiTalab records: nullable date and price pairs, a search string
 * that defaults to empty, and a list of allowed types.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;

namespace PacketParser.Filters
{
    public class BedehiTalabFilter
    {
        public DateTime? Date1 { get; set; }
        public DateTime? Date2 { get; set; }
        public decimal? FromPrice { get; set; }
        public decimal? ToPrice { get; set; }
        public string Search { get; set; } = "";
        public List<EnBedehiTalabType> TypeList { get; set; }
       
    }
}
