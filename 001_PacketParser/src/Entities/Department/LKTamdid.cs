/*
 * Holds one renewal record for a license serial: dates, price, transaction text, a guid and
 * transfer state.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using System.Xml.Serialization;


#pragma warning disable 1591
namespace PacketParser.Entities.Department
{
	public class LKTamdid
	{
		private long _LKSerial;

		public int ID { get; set; }

		public long LKSerial
		{
			get
			{
				// Serials longer than 12 characters are cut to their first 12 and stored back, so
				// 1234567890123 reads as 123456789012.
				if (_LKSerial.ToString().Length > 12)
				{
					_LKSerial = _LKSerial.ToString().Substring(0, 12).ParseToLong();
				}
				return _LKSerial;
			}

			set
			{
				_LKSerial = value;
			}
		}


		public DateTime DateM { get; set; } = DateTime.Now;

		public DateTime TODate { get; set; } = DateTime.Now;

		public decimal Price { get; set; }

		public string TranInfo { get; set; } = "";




		public Guid GUID { get; set; } = Guid.Empty;


		public bool SaveOnServer { get; set; }

		public DateTime LastTransfer { get; set; } = DateTime.MinValue;
	}
}
