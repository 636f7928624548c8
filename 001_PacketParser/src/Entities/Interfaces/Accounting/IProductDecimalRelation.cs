/*
 * Relation joining a ProductGuid to a DecimalGuid with a decimal Amount, writing System.Guid in
 * full since no using directive is present.
 */
namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IProductDecimalRelation
    {
        System.Guid ProductGuid { get; set; }
        System.Guid DecimalGuid { get; set; }
        decimal Amount { get; set; }
    }
}
