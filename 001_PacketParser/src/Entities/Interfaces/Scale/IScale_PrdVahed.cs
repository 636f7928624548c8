/*
 * Declares a named record of the same shape as IScale_PrdGroup, kept as a separate type.
 */
namespace PacketParser.Entities.Interfaces.Scale;

public interface IScale_PrdVahed : IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IHasDescription
{
    public string Name { get; set; }
}
