/*
 * Product record whose two methods join selected text fields with spaces and pass the combined
 * string to PacketParser.Text.PrepareForIndexing, returning its token list.
 */
using System;
using System.Collections.Generic;

namespace PacketParser.BusinessLayer.Models
{
	public class ProductForIndexingModel
	{
		public Guid Guid { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string IdProduct { get; set; }
		public string T1 { get; set; }
		public string T2 { get; set; }
		public string T3 { get; set; }
		public string T4 { get; set; }
		public string T5 { get; set; }
		public string T6 { get; set; }
		public string T7 { get; set; }
		public string T8 { get; set; }

		/// <summary>
		/// Null fields concatenate as empty strings, so missing T values only add extra spaces; the
		/// separator after IdProduct is two spaces.
		/// </summary>
		public List<string> FullTextIndexOnAllFields()
		{
			return PacketParser.Text.PrepareForIndexing(Name + " " + Description + " " + IdProduct + "  " + T1 + " " + T2 + " " + T3 + " " + T4 + " " + T5 + " " + T6 + " " + T7 + " " + T8);
		}

		public List<string> FullTextIndexOnName_CodeFields()
		{
			return PacketParser.Text.PrepareForIndexing(Name + " " + IdProduct);
		}
	}
}
