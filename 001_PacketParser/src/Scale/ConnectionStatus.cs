/*
 * Lists connection states stored as short, with None as the zero default and Persian display
 * names.
 */
using PersianNameAttribute;

namespace PacketParser.Scale;
public enum ConnectionStatus : short
{
    [PersianName("نامشخص")]
    None,
    [PersianName("برقراری ارتباط...")]
    Connecting,
    [PersianName("آنلاین")]
    Connected,
    [PersianName("آفلاین")]
    Disconnected
}
