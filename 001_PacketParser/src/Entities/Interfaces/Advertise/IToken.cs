/*
 * Declares a numbered record with two platform token strings and a status flag.
 */
using PacketParser.Entities;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IToken : IHasGuid
    {
        long Number { get; set; }
        string DivarToken { get; set; }
        bool Status { get; set; }
        string SheypoorToken { get; set; }
    }
}
