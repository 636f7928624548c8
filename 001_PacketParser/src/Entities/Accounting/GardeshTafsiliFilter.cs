namespace PacketParser.Entities.Accounting
{
    /// <summary>
    /// The filter handed to IDalTurnover.GetAllAsync when the account turnover is loaded.
    /// </summary>
    public class GardeshTafsiliFilter
    {
    }
}
