/*
 * Update entry naming a FileManagement_Parts source and its version string.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface IInternetUpdate
    {
        FileManagement_Parts Source { get; set; }
        string Version { get; set; }
    }
}
