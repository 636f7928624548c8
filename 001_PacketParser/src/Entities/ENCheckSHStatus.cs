/*
 * Short-backed status codes from 101 to 106, each with a PersianName label; none is 0, so a
 * default-initialised value matches no member.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    //#EnCheckSHStatus
    public enum ENCheckSHStatus : short
    {
        [PersianName("پرداختنی")] Pardakhtani = 101,
        [PersianName("وصول شده")] VosolShode = 102,
        [PersianName("برگشت شده")] BargashtShode = 103,
        [PersianName("باطل شده")] BatelShode = 104,
        [PersianName("انتظامی پرداختنی")] Entezami_Pardakhtani = 105,
        [PersianName("انتظامی عودت شده")] Entezami_Odat = 106
    }
}
