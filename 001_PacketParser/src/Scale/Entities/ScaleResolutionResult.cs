/*
 * Pairs a scale record id with its scale number.
 */
namespace PacketParser.Scale.Entities
{
    public struct ScaleResolutionResult
    {
        public int Id { get; set; }
        public int ScaleNumber { get; set; }
    }
}
