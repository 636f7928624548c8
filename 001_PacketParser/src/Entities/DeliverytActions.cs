/*
 * Read codes at 1 and 2, whereas ReadRequest is 5 in the other action enums.
 */
namespace PacketParser.Entities;

public enum DeliverytActions
{
            Unknown = 0,
            ReadRequest = 1,
            ReadResponse = 2
}
