/*
 * Word entry with an int Id, used for full-text lookup.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface IFullTextWord
    {
        int Id { get; set; }
        string Word { get; set; }
    }
}
