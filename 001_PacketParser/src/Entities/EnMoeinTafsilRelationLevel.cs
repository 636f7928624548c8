/*
 * Relation levels One to Four, whose values equal their level number, 1 to 4.
 */
namespace PacketParser.Entities
{
    public enum EnMoeinTafsilRelationLevel : short
    {
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4

    }
}
