/*
 * Wage rule with a name, type, calculation method, a single PriceOrPercent value, minimum and
 * maximum transaction amounts and an EnKhazaneMaster type.
 */
namespace PacketParser.Entities.Interfaces.Global
{
    public interface IWage : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Name { get; set; }
        EnWageType Type { get; set; }
        EnWageCalculationMethod CalculationMethod { get; set; }
        decimal PriceOrPercent { get; set; }
        decimal MinTransaction { get; set; }
        decimal MaxTransaction { get; set; }
        EnKhazaneMaster MasterType { get; set; }
    }
}
