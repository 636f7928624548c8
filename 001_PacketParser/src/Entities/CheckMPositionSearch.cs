/*
 * Text match positions numbered from 1, so the default value 0 names no member.
 */
namespace PacketParser.Entities;

  public enum CheckMPositionSearch
    {
        StartWhith = 1,
        EndWith = 2,
        Equel = 3,
        Instr =4

    }
