/*
 * Database access modes stored as a short and numbered 0 to 3.
 */
namespace PacketParser.Entities;

    public enum DatabaseUserMode : short
    {
        SingleUser=0,
        MultiUser = 1,
        ReadOnly=2,
        ReadWrite=3
    }
