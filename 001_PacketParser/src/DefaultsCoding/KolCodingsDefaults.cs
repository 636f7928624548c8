namespace PacketParser.DefaultsCoding
{
    /// <summary>
    /// Default identifiers for the general ledger accounts (ParentDefaults.KolCoding). The code reads none yet.
    /// </summary>
    public class KolCodingsDefaults
    {
    }
}
