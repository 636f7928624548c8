/*
 * Minimal pair of an int ID and a Name, with no shared identity, modified or status interfaces.
 */
namespace PacketParser.Entities {
    public interface IFileCode {

        int ID { get; set; }


        string Name { get; set; }
    }
}
