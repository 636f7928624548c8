/*
 * Int-backed logger kind: Backup is 0 and the default, Upload is 1.
 */
namespace PacketParser.Entities
{
    public enum EventLoggerType
    {
        Backup,
        Upload,
    }
}
