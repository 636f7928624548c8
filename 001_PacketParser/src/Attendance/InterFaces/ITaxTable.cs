/*
 * Declares a tax bracket for a Year: a period given both as DateTime and as string, a price range
 * from FromPrice to ToPrice, and a decimal TaxPercentage with an InitialValue.
 */
using System;
using PacketParser.Entities.Attendance;

namespace PacketParser.Attendance.InterFaces
{
    /// <summary>
    /// One income-tax bracket. Members shared by PacketParser.Attendance.WebTaxTable and PacketParser.Attendance.LaborLaw.WebTaxTable.
    /// </summary>
    public interface ITaxTable
    {
        Guid Guid { get; set; }
        DateTime Modified { get; set; }
        short Year { get; set; }
        string Description { get; set; }
        DateTime StartDateM { get; set; }
        string StartDateSh { get; set; }
        DateTime EndDateM { get; set; }
        string EndDateSh { get; set; }
        decimal FromPrice { get; set; }
        decimal ToPrice { get; set; }
        decimal TaxPercentage { get; set; }
        decimal InitialValue { get; set; }
    }
}
