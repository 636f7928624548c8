/*
 * Declares a short-keyed product group with a name, a description and a bool St.
 */
namespace PacketParser.Scale.Entities.Interfaces;

public interface IScaleProductGroup
{
    short Id { get; set; }
    string Name { get; set; }
    string Description { get; set; }
    bool St { get; set; }
}
