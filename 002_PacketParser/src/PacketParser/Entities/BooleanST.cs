namespace PacketParser.Entities
{
    /// <summary>
    /// Three-state flag stored as short; FalseST is 0, so the default is false, not UnKnow.
    /// </summary>
    public enum BooleanST : short
    {
        TrueST = 1,
        FalseST = 0,
        UnKnow = 2
    }
}
