/*
 * Match positions numbered from 1: EndWith is 2, Equel 3 and Instr 4.
 */
namespace PacketParser.Entities
{
    public enum CheckMPositionSearch
    {
        StartWhith = 1,
        EndWith,
        Equel,
        Instr,
    }
}
