/*
 * Serializable data for one receipt line, implementing IReceiptDetail: a date range, amount and
 * percent pairs for Tax, Avarez and Discount, extra and penalty charges, PricePerNight, and the
 * MasterGuid and RoomGuid links.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities.Interfaces.Accounting.Hotel;

namespace PacketParser.Entities.Hotel
{
	public class WebReceiptDetail : Serializable<WebReceiptDetail>, IReceiptDetail
	{
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public decimal Tax { get; set; }
		public decimal TaxPercent { get; set; }
		public decimal Avarez { get; set; }
		public decimal AvarezPercent { get; set; }
		public decimal Discount { get; set; }
		public decimal DiscountPercent { get; set; }
		public decimal ExtraPrice { get; set; }
		public decimal Penalty { get; set; }
		public decimal PricePerNight { get; set; }
		public int ExtraCount { get; set; }
		public DateTime Modified { get; set; }
		public bool Status { get; set; }
		public Guid Guid { get; set; }
		public Guid MasterGuid { get; set; }
		public Guid RoomGuid { get; set; }

		/// <summary>
		/// Null unless assigned, since no initializer creates the list.
		/// </summary>
		public List<WebProductCompact> ServiceList { get; set; }
	}


	

}
