/*
 * Values start at 1, so default(FRMPrintShow), which is 0, names no member.
 */
namespace PacketParser.Entities
{
    public enum FRMPrintShow : short
    {
        FRMCheck = 1,
        FRMCheckM = 2,
        FRMCheckSH = 3
    }
}
