/*
 * Declares one weight record of a scale at a given date. It holds unit price, weight and total
 * price, each as a decimal and as a text field.
 */
using System;

namespace PacketParser.Entities.Interfaces.Scale;

public interface IScale_ScaleWeight : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
{
    public Guid ScaleGuid { get; set; }

    public DateTime Date { get; set; }

    public decimal UnitPrice { get; set; }

    public string UnitPriceText { get; set; }

    public decimal Weight { get; set; }

    public string WeightText { get; set; }

    public decimal Totalprice { get; set; }

    public string TotalPriceText { get; set; }
}
