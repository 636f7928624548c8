namespace PacketParser.Entities
{
    /// <summary>
    /// Which product groups a read request asks the server for.
    /// </summary>
    public enum PrdGroupForServerType : short
    {
        SpecificSynced = 0
    }
}
