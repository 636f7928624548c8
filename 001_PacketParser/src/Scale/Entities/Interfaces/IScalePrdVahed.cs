/*
 * The short-keyed counterpart of IScale_PrdVahed, with a name, a description and a bool Status.
 */
namespace PacketParser.Scale.Entities.Interfaces;
public interface IScalePrdVahed
{
    string Description { get; set; }
    short Id { get; set; }
    string Name { get; set; }
    bool Status { get; set; }
}
