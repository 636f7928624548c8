namespace PacketParser.Entities
{
    /// <summary>
    /// Whether a packet is a request.
    /// </summary>
    public enum PacketStatus : short
    {
        Request = 0
    }
}
