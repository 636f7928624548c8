/*
 * A two-state flag in which Fetched is 0, so a default value reads as Fetched.
 */
namespace PacketParser.Scale.Entities;

public enum FetchStatus
{
    Fetched,
    NotFetched
}
