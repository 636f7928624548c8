// The attribute classes are nested in static holders (PersianNameAttribute.PersianName, ...), and the
// files name them both ways: by the holder and through "using PersianNameAttribute;". The static
// imports below and the empty namespaces of the same names let both spellings reach the one class.
global using static PacketParser.PersianNameAttribute;
global using static PacketParser.TelegramNameAttribute;
global using static PacketParser.LocalFilePathAttribute;
global using static PacketParser.RemoteFilePathAttribute;
global using static PacketParser.MultiLangaugeNameAttribute;
// ReturnedState stands in BusinessLayer (3 members) and in Entities (the fuller one, which results use).
global using ReturnedState = PacketParser.Entities.ReturnedState;

namespace PersianNameAttribute { }
namespace TelegramNameAttribute { }
