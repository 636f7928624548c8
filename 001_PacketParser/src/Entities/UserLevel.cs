/*
 * The values 1, 2 and 4 are distinct bits, but the enum has no Flags attribute.
 */
namespace PacketParser.Entities
{
    public enum UserLevel : short
    {
        Hesabdari = 1,
        Baje = 2,
        Android = 4
    }
}
