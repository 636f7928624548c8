/*
 * Severity of a returned result, stored as a short and starting at 1, so 0 names no member.
 */
namespace PacketParser.BusinessLayer
{
    public enum ReturnedState : short
    {

        Information = 1,

        Error = 2,

        Warning = 3
    }
}
