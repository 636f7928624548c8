/*
 * A data record implementing ITaradodFullDet for one person's attendance on one day. It holds the
 * paired taradod entries, manually entered times with matching colors, minute counters and shift
 * totals. Most members are plain properties. The computed ones are the "00:00" defaults for KkTime
 * and EkTime, KarkardForDisplay, the month and year taken from DateSh, and
 * StatuseTaradodForDisplay. DateSh is left out of JSON, so after deserialization it is null until
 * set again.
 */
using Newtonsoft.Json;
using PacketParser.Attendance;
using PacketParser.Attendance.InterFaces;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PacketParser.Entities.Attendance
{
	public class WebAttTaradodFullDet : ITaradodFullDet
	{
		public List<WebAttCoupleTaradod> CoupleTaradods { get; set; }
		public bool ReloadNextRow { get; set; }
		public string ManulaEzafeKarTime { get; set; }
		public string ManulaKasreKarTime { get; set; }
		public string ManulaMissionTime { get; set; }
		public string ManulaVacationTime { get; set; }
		public string ManulaFridayTime { get; set; }
		public string ManulaShiftTime1 { get; set; }
		public string ManulaShiftTime2 { get; set; }
		public string ManulaShiftTime3 { get; set; }
		public string ManulaAbsentTime { get; set; }
		public string ManulaNightTime { get; set; }

		public Color ColorManulaEzafeKar { get; set; }
		public Color ColorManulaKasreKarTime { get; set; }
		public Color ColorManulaMissionTime { get; set; }
		public Color ColorManulaVacationTime { get; set; }
		public Color ColorManulaFridayTime { get; set; }
		public Color ColorManulaShiftTime1 { get; set; }
		public Color ColorManulaShiftTime2 { get; set; }
		public Color ColorManulaShiftTime3 { get; set; }
		public Color ColorManulaAbsentTime { get; set; }
		public Color ColorManulaNightTime { get; set; }
		/// <summary>
		/// Both fields start as "". The getters return "00:00" for null or empty, so a reader never
		/// sees an empty value; setting "" or null reads back as "00:00".
		/// </summary>
		private string _ekTime = "";
		private string _kkTime = "";
		public string KkTime { get => !string.IsNullOrEmpty(_kkTime) ? _kkTime : "00:00";
			set => _kkTime = value; }
		public string EkTime { get => !string.IsNullOrEmpty(_ekTime) ? _ekTime : "00:00";
			set => _ekTime = value; }
		public string HozorTime { get; set; }
		public string MorSaatiTime { get; set; }
		public string MissionTime { get; set; }
		public long CodeTafsil { get; set; }
		public string FullName { get; set; }
		public string Family { get; set; }
		public string FirstName { get; set; }
		public DateTime DateM { get; set; }
		public string ShiftTime { get; set; }

		public string GheybatTime { get; set; }
		public string Dayofweek { get; set; }
		public bool CanEditV { get; set; }
		public bool CanEditK { get; set; }

		public Color ColorEk { get; set; }

		/// <summary>
		/// Not serialized, so MonthOfDateSh and YearOfDateSh have nothing to work from on a
		/// deserialized copy until DateSh is set again.
		/// </summary>
		[JsonIgnore]
		public string DateSh { get; set; }
		public int DetailStatusTypeTaradod { get; set; }
		public string TatilRasmiToolTip { get; set; }
		public string MorakhasiToolTip { get; set; }
		public int GheybatMin { get; set; }
		public short DayofShMonth { get; set; }
		/// <summary>
		/// Recomputed from DateSh through Calendar on every read, and kept out of JSON.
		/// </summary>
		[JsonIgnore]
		public int MonthOfDateSh => Calendar.GetMonthOfDate(DateSh);
		[JsonIgnore]

		public int YearOfDateSh => Calendar.GetYearOfDateSh(DateSh);
		public Color ColorKk { get; set; }
		public Int32 KasrKar { get; set; }
		public Int32 KasreKarBeginShift { get; set; }
		public Int32 JarimeRoz { get; set; }
		public Int32 KasreKarEndShift { get; set; }
		public Int32 KasreKarMidShift { get; set; }
		public Int32 EzafeKar { get; set; }
		public Int32 EzafeKarBeginShift { get; set; }
		public Int32 EzafeKarEndShift { get; set; }
		public Int32 EzafeKarMidShift { get; set; }
		public Int32 Karkard { get; set; }
		/// <summary>
		/// A Karkard of zero or less shows as "00:00:00". Otherwise ":00" is appended to the result
		/// of Time.IntToTime(Karkard).
		/// </summary>
		public string KarkardForDisplay
		{
			get
			{
				if (Karkard <= 0)
				{
					return "00:00:00";
				}
				else
				{
					return PacketParser.Time.IntToTime(Karkard) + ":00";
				}
			}
		}
		public Int32 OnFriDayWorkKarkard { get; set; }
		public Int32 OnTatilWorkKarkard { get; set; }
		public Int32 ShiftWorkKarkard1 { get; set; }
		public Int32 ShiftWorkKarkard2 { get; set; }
		public Int32 ShiftWorkKarkard3 { get; set; }
		public Int32 NightWorkKarkard { get; set; }
		public Int32 LunchTime { get; set; }
		public Int32 SumShiftMinuts { get; set; }
		public Int32 SumMoazafiMinutes { get; set; }
		public StatuseTaradodEnumType StatuseTaradod { get; set; }
		/// <summary>
		/// Recomputed from StatuseTaradod on every read. It has no JsonIgnore, so it is written to
		/// JSON even though it has no setter.
		/// </summary>
		public string StatuseTaradodForDisplay => Utilities.GetDisplay(StatuseTaradod);
		public Color StatuseTaradodColor { get; set; }
		public Color StatuseTaradodForeColor { get; set; }
		public Color StatuseTaradodForeColorHeader { get; set; }
	}
}
