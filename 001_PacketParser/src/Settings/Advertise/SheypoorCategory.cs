/*
 * Holds three category strings, FirstCat, SecondCat and ThirdCat, each starting as an empty string
 * rather than null.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.Settings.Advertise
{
    public class SheypoorCategory : Serializable<SheypoorCategory>
    {
        public string FirstCat { get; set; } = "";
        public string SecondCat { get; set; } = "";
        public string ThirdCat { get; set; } = "";
    }
}
