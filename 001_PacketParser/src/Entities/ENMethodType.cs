namespace PacketParser.Entities
{
    /// <summary>
    /// The HTTP method of a web-service call.
    /// </summary>
    public enum ENMethodType : short
    {
        Get = 0,
        Post = 1
    }
}
