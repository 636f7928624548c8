/*
 * Buffer states; none is 0, so a fresh value reads as none.
 */
namespace PacketParser.Entities
{    
    public enum BufferStatus
    {
        none,
        free,
        sending
    }
}
