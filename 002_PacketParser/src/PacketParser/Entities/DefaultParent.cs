/*
 * Fixed numbers for default parent entries, neither ordered nor contiguous; zero names no member.
 */
namespace PacketParser.Entities
{
    public enum DefaultParent
    {
        Customer = 9,
        Hazine = 11,
        Bardasht = 3,
        Sandogh = 7,
        Bank = 4,
        Service = 38
    }
}
