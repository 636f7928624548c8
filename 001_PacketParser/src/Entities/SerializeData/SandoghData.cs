/*
 * Holds a single flag, SandoghManfi, which is false unless set.
 */
namespace PacketParser.Entities.SerializeData
{
    public class SandoghData
    {
        public bool SandoghManfi { get; set; }
    }
}
