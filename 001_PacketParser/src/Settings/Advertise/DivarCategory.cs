/*
 * Holds three category strings, FirstCat, SecondCat and ThirdCat, each empty by default rather
 * than null.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.Settings.Advertise
{
    public class DivarCategory : Serializable<DivarCategory>
    {
        public string FirstCat { get; set; } = "";
        public string SecondCat { get; set; } = "";
        public string ThirdCat { get; set; } = "";
    }
}
