/*
 * Pairs each advertising platform's settings object with a string Data property; the interface
 * declares both but nothing that converts between them.
 */
using PacketParser.Entities;
using PacketParser.Settings.Advertise;
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IAdvSetting : IHasGuid
    {
        DivarSettingInformations DivarSetting { get; set; }
        SheypoorSettingInformations SheypoorSetting { get; set; }
        NiazKadeSettingInformation NiazSetting { get; set; }
        NiazmandyHaSettingInformations NiazmandyHaSetting { get; set; }
        string NiazData { get; set; }
        String DivarData { get; set; }
        String SheypoorData { get; set; }
        String NiazmandyHaData { get; set; }
    }
}
