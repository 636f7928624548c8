/*
 * Holds two int enums, a deleted flag for auto-answer entries and the auto-answer mode. Both use
 * zero for None.
 */
namespace PacketParser.Entities
{
    public enum AutoAnswerStatus : int
    {
        None = 0,
        Deleted = 1,
    }
    public enum AutoAnswer_Values : int
    {
        None = 0,
        Direct = 1,
        FileProcess = 2,
        Indirect = 3
    }
}
