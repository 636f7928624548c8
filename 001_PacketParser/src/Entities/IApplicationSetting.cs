/*
 * A name and value pair, both strings; the interface imposes no format on Val.
 */
namespace PacketParser.Entities
{
    public interface IApplicationSetting
    {
        string Name { get; set; }
        string Val { get; set; }
    }
}
