namespace PacketParser.Models
{
    /// <summary>
    /// Live attendance packets, each numbered as its PacketType.
    /// </summary>
    public enum TrafficLiveType
    {
        PersonLeave = (int)Entities.PacketType.AttPersonLeave
    }
}
