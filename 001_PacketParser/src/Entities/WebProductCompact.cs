/*
 * Compact product record with code, name, picture, flags, GuidGroup and GuidVahed references, and
 * eight numbered sell prices, each paired with a Qt value.
 */
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities {
  public class WebProductCompact : IProductCompact {
    //for product compact
    //***********************
    public bool Special { get; set; }
    public bool Status { get; set; }

    public long Code { get; set; }

    public string Description { get; set; }


    public decimal DiscountPercent { get; set; }

    public string IdProduct { get; set; }

    public string Name { get; set; }

    public string Pic { get; set; }

    /// <summary>
    /// Sell1 to Sell8 each have a matching Qt property. Both halves are plain decimals with no
    /// checks here, so the pairing holds by name only.
    /// </summary>
    public decimal Sell1 { get; set; }

    public decimal Sell1Qt { get; set; }

    public decimal Sell2 { get; set; }

    public decimal Sell2Qt { get; set; }

    public decimal Sell3 { get; set; }

    public decimal Sell3Qt { get; set; }

    public decimal Sell4 { get; set; }

    public decimal Sell4Qt { get; set; }

    public decimal Sell5 { get; set; }

    public decimal Sell5Qt { get; set; }

    public decimal Sell6 { get; set; }

    public decimal Sell6Qt { get; set; }

    public decimal Sell7 { get; set; }

    public decimal Sell7Qt { get; set; }

    public decimal Sell8 { get; set; }

    public decimal Sell8Qt { get; set; }

    /// <summary>
    /// Nullable, so a missing link is null rather than Guid.Empty. V2Qt has no such null state.
    /// </summary>
    public System.Guid? V2Guid { get; set; }

    public decimal V2Qt { get; set; }

    public System.Guid GuidGroup { get; set; }

    public System.Guid GuidVahed { get; set; }
    public decimal Amount { get; set; }

    public decimal OrderPoint { get; set; }
    public bool IsTax { get; set; }
    public string Tags { get; set; }
    public EnProductType Type { get; set; }
    /// <summary>
    /// Status and ServerStatus are separate: one is a plain flag, the other a ServerStatusForClient
    /// value.
    /// </summary>
    public ServerStatusForClient ServerStatus { get; set; }
    public System.Guid Guid { get; set; }
    public System.DateTime Modified { get; set; }
  }
}
