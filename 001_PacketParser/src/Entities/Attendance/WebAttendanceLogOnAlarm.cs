/*
 * Models an alarm log record from a door or device, with user id, door id, alarm type text and a
 * Status that starts true. Records leave the system through the static GenerateReadResponse, which
 * packs a batch into AttendanceLogOnAlarm packets with the ReadResponse action. The type never
 * processes incoming packets. Disposal keeps its own flag on top of the base class's state, and
 * the name methods map packet action numbers to text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Attendance;

namespace PacketParser.Entities.Attendance
{
    public class WebAttendanceLogOnAlarm : Serializable<WebAttendanceLogOnAlarm>, IAttendanceLogOnAlarm, IReceiver
    {
        #region actions  
        /// <summary>
        /// Action codes placed in outgoing packets; the values skip 3 and 4, which cast to unnamed
        /// enum values.
        /// </summary>
        public enum AttendanceLogOnAlarmActions : int
        {
            [PersianName("نامشخص")] Unknown = 0,
            [PersianName("درخواست ذخیره")] SaveRequest = 1,
            [PersianName("پاسخ به درخواست ذخیره")] SaveResponse = 2,
            [PersianName("درخواست خواندن")] ReadRequest = 5,
            [PersianName("سینک")] ReadResponse = 6,
            [PersianName("ریست")] Reset = 7,
        }
        #endregion actions

        #region Fields

        /// <summary>
        /// Set only by Dispose(bool); together with base.IsDisposed it drives the IsDisposed
        /// property.
        /// </summary>
        private bool _isDisposed;
        public Guid DeviceGuid { get; set; }
        public int PartitionId { get; set; }
        public int TransactionId { get; set; }
        public DateTime LogTime { get; set; }
        public long UserId { get; set; }
        public int DoorId { get; set; }
        public string AlarmType { get; set; }
        public string IpAddress { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        /// <summary>
        /// New instances start with Status true unless a caller sets it.
        /// </summary>
        public bool Status { get; set; } = true;
        #endregion


        /// <summary>
        /// Only a negative transactionId is an error (-5 adds an Error entry tagged
        /// "transactionId", 0 does not); exceptions are stored in the result and logged instead of
        /// propagating.
        /// </summary>
        public BusinessLayer.ReturnedSaveFuncInfo CheckValidtion(long transactionId)
        {
            var returnedVal = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                if (transactionId < 0)
                {
                    returnedVal.AddReturnedValue(ReturnedState.Error, $"شماره تراکنش دستگاه {transactionId} معتبر نمیباشد.", RVType: "transactionId");
                }
            }
            catch (Exception e)
            {
                returnedVal.AddReturnedValue(e);
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
            return returnedVal;
        }

        /// <summary>
        /// Null or empty input throws NullReferenceException before the monitor scope; any
        /// exception raised while packets are generated is logged and turns into a null return.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebAttendanceLogOnAlarm> attendanceRecord,
            int partition = 0,
            bool isSync = false)
        {
            if (attendanceRecord == null || attendanceRecord.Count() <= 0)
                throw new NullReferenceException();


            using (new JaegerMonitor())
            {
                try
                {
                    if (attendanceRecord == null || attendanceRecord.Count() <= 0)
                        throw new NullReferenceException();

                    return attendanceRecord?.GeneratePackets(PacketType.AttendanceLogOnAlarm, (short)AttendanceLogOnAlarmActions.ReadResponse, partitionId: partition,
                        isSync: isSync);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }

        }

        /// <summary>
        /// Routes the parameterless call through Dispose(true) so both paths share the same guard.
        /// </summary>
        public override void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// Hides the base property: reports disposed when either the base class or this class's own
        /// flag says so.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public new bool IsDisposed
        {
            get { return base.IsDisposed || _isDisposed; }
        }
        /// <summary>
        /// The flag is set before base.Dispose runs, so a repeat call returns immediately even if
        /// the first base call threw; that exception is only logged.
        /// </summary>
        public override void Dispose(bool isDisposing)
        {
            try
            {
                if (_isDisposed) return;

                _isDisposed = true;
                base.Dispose(isDisposing);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
        /// <summary>
        /// Incoming packets of this type are not handled; every call throws NotSupportedException.
        /// </summary>
        public Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData Connection)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Display text comes from Utilities.GetDisplay on the cast value; a failure is logged and
        /// returned as "Error(n)", for example "Error(9)".
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return Utilities.GetDisplay((WebAttendanceLogOnAlarm.AttendanceLogOnAlarmActions)action);
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e: e);
                return $"Error({action})";
            }

        }

        /// <summary>
        /// The enum cast accepts any short, so 1 gives "SaveRequest" and an undefined 4 gives "4".
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                var enumData = (WebAttendanceLogOnAlarm.AttendanceLogOnAlarmActions)action;
                return enumData.ToString();
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e: e);
                return $"Error({action})";
            }

        }

    }

}
