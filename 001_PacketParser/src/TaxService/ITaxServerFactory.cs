namespace PacketParser.TaxService
{
    /// <summary>
    /// Supplied by the hosting program through <see cref="TaxServiceFactory.Factory"/>.
    /// </summary>
    public interface ITaxServerFactory
    {
    }
}
