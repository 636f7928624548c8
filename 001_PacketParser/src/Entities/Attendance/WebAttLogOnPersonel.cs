/*
 * A data record for one attendance log entry, implementing ILogOnPersonel. It holds the log time,
 * person and device numbers and traffic-type flags. FileContents and Message have no setter and
 * are never assigned here, so they read as null. Guid is implemented explicitly, so it is
 * reachable only through the interface.
 */
using Newtonsoft.Json;
using System;
using PacketParser.Attendance.InterFaces;

namespace PacketParser.Entities.Attendance
{
	public class WebAttLogOnPersonel:ILogOnPersonel
	{
		public Int32 Id { get; set; }

		public String FileContents { get; }
		public DateTime DateTimeLogM { get; set; }
		public Int16 IdTraffic { get; set; }
		public Int32 PersonNo { get; set; }
		public Int32 PersonId { get; set; }
		public Int32 DeviceNo { get; set; }
		public string Message { get; }

		public int Duration { get; set; }
		public SavedTaradodEnumType IsVirtual { get; set; }

		public TypeTaradodEnumType TrafficType { get; set; }

		public TypeTaradodEnumType TrafficTypeVacationOrMission { get; set; }

		public string SmsRefrenceIDs { get; set; }
		public string ContextGuid { get; set; }
		Guid ILogOnPersonel.Guid { get ; set ; }
	}
}
