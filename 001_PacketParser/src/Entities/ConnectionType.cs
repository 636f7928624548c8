/*
 * Device connection kinds stored as a short: None is 0, then 1 to 9 without gaps.
 */
namespace PacketParser.Entities;

public enum ConnectionType : short
{
    None = 0,
    Mahak_Rs232 = 1,
    Mahak_RS485 = 2,
    Mahak_TCPIP = 3,
    Mahak_Serial = 4,
    Karin_Serial = 5,
    Karin_Wifi = 6,
    Sadr_LSG = 7,
    Radin = 8,
    Dibal = 9,
}
