namespace PacketParser.Entities.Interfaces.Advertise
{
    /// <summary>
    /// The status of an advertisement log. The code names no member; values arrive as numbers.
    /// </summary>
    public enum AdvStatusCode : short
    {
    }
}
