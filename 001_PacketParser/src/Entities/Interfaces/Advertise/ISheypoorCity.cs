/*
 * City entry whose only own member is the CityName string.
 */
namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface ISheypoorCity : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string CityName { get; set; }
    }
}
