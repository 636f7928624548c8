namespace PacketParser.DefaultsCoding
{
    /// <summary>
    /// Default identifiers for production (ParentDefaults.TolidCoding). The code reads none yet.
    /// </summary>
    public class TolidDefault
    {
    }
}
