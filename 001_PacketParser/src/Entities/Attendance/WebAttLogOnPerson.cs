/*
 * Plain data record implementing ILogOnPersonel that holds a log time, Guid and int identifiers,
 * enum-typed traffic kinds and status flags, with no logic of its own.
 */
using System;
using PacketParser.Attendance.InterFaces;

namespace PacketParser.Entities.Attendance
{
    public class WebAttLogOnPerson : PacketParser.Attendance.InterFaces.ILogOnPersonel
    {
        public DateTime DateTimeLogM { get; set; }

        public Guid TrafficGuid { get; set; }
        public Guid PersonGuid { get; set; }

        public int PersonNo { get; set; }

        public int DeviceNo { get; set; }

        public string TrafficName { get; set; }

        public bool Calced { get; set; }

        public TypeTaradodEnumType TrafficType { get; set; }

        public int Duration { get; set; }

        public DateTime DateInserted { get; set; }

        public DateTime Modified { get; set; }

        public bool Status { get; set; }

        public Guid Guid { get; set; }
        

        /// <summary>
        /// Message and FileContents are getter-only auto properties with no initializer or
        /// constructor here, so they always read null.
        /// </summary>
        public string Message { get; }
        public int PersonId { get; set; }
        public int Id { get; set; }
        public string FileContents { get; }

        public string ContextGuid { get; set; }
        /// <summary>
        /// IsVirtual uses SavedTaradodEnumType, while TrafficType and TrafficTypeVacationOrMission
        /// share TypeTaradodEnumType.
        /// </summary>
        public SavedTaradodEnumType IsVirtual { get; set; }

        public TypeTaradodEnumType TrafficTypeVacationOrMission { get; set; }

        public short IdTraffic { get; set; }

        public string SmsRefrenceIDs { get; set; }
    }
}
