/*
 * Holds one product movement row as a plain settable property bag that implements IKardexProduct.
 * It has no logic of its own, so every value is whatever the caller assigns.
 */
using System;
using Newtonsoft.Json;
using PacketParser;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting;

namespace PacketParser.Entities
{
	/// <summary>
	/// Only auto-properties, with no validation, so any combination of values can be stored,
	/// including negative quantities or prices.
	/// </summary>
	public class WebKardex:IKardexProduct
	{

		public Guid Guid { get; set; }
		public Guid ProductGuid { get; set; }
		public Guid DepotGuid { get; set; }
		public DateTime DateM { get; set; }
		public decimal Discount { get; set; }
		public decimal Fare { get; set; }
		public decimal VisitorPrice { get; set; }
		public decimal Tax { get; set; }
		public Guid SanadGuid { get; set; }
		public Document SanadType { get; set; }
		public Guid DetailGuid { get; set; }
		public decimal VorodQT { get; set; }
		public decimal KhorojQT { get; set; }
		public decimal UnitPrice { get; set; }
		/// <summary>
		/// The nullable members from here on may stay unset, so readers must handle null; the
		/// non-nullable decimals default to zero.
		/// </summary>
		public decimal? RemQT { get; set; }
		public decimal? UnitSood { get; set; }
		public decimal? TotalSood { get; set; }
		public decimal? RowSood { get; set; }
		public decimal? RemUnitPrice { get; set; }
		public decimal? RowSum { get; set; }
		public decimal? RemTotalPrice { get; set; }
		public HesabType? HType { get; set; }
		public Guid? UserGuid { get; set; }
		public string Description { get; set; }
		public string RDescription { get; set; }
		public string ID2 { get; set; }
		public decimal? TotalHazine { get; set; }
		public string Serial { get; set; }
		public decimal? Avarez { get; set; }
		public Guid? TafsilGuid { get; set; }
		public Guid? MoeinGuid { get; set; }
		public decimal AmaniCount { get; set; }
		public Guid? V2Guid { get; set; }
		public decimal V2Qt { get; set; }

	}

	
}
