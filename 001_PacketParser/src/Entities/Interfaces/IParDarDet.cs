/*
 * Detail line with a price and a get-only short description that implementers build.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface IParDarDet : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string ShortDescription { get;}
        decimal Price { get; set; }
    }
}
