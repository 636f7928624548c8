/*
 * Carries a received byte buffer together with the connection and source identifiers that
 * accompany it, as a plain property bag with no behavior.
 */
namespace PacketParser;

internal class ParseConnectionInfo
{
    public byte[]?                  Bytes                { get; set; }
    /// <summary>
    /// Starts as an empty string rather than null.
    /// </summary>
    public string                   ConnectionUniqueId { get; set; } = "";
    public string                   Ip                 { get; set; } = "";
    public Entities.ENSource        Source             { get; set; }
    public short                    DepId              { get; set; }
    public int                      UId                { get; set; }
    public long                     LkSerial           { get; set; }
}
