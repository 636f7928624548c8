/*
 * Models an admin log-on record that travels as a packet. It carries a transaction id, admin and
 * user ids, an action text, a result code, and device and record Guids. The static
 * GenerateReadResponse turns a batch of these records into AttendanceLogOnAdmin packets with the
 * ReadResponse action. As a receiver it accepts nothing, because DataReceived always throws. The
 * two name methods turn a packet action number into the enum name or its display text, and
 * CheckValidtion screens a transaction id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces;
using Serilog;

namespace PacketParser.Entities.Attendance
{
    public class WebAttendanceLogOnAdmin : Serializable<WebAttendanceLogOnAdmin>, IReceiver
    {

        #region actions  
        /// <summary>
        /// Codes carried in packets; 3 and 4 have no name, so casting either gives an unnamed enum
        /// value.
        /// </summary>
        public enum AttendanceLogOnAdminActions : int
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
        /// DepId is the only nullable field, so a record can leave it empty.
        /// </summary>
        public int PartitionId { get; set; }
        public short? DepId { get; set; }
        public int TransactionId { get; set; }
        public DateTime LogTime { get; set; }
        public long AdminId { get; set; }
        public long UserId { get; set; }//کاربری که توسط ادمین شناسایی شده
        public string Action { get; set; }//Log On,Log Out
        public int Result { get; set; }
        public string IpAddress { get; set; }
        public Guid DeviceGuid { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        #endregion Fields
        /// <summary>
        /// Rejects only negative ids, so 0 passes while -1 adds an Error entry tagged
        /// "transactionId"; the result object is returned either way, and an unexpected exception
        /// is recorded in it and logged rather than thrown.
        /// </summary>
        public BusinessLayer.ReturnedSaveFuncInfo CheckValidtion(long transactionId)
        {
            var returnedVal = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                if (transactionId < 0)
                {
                    returnedVal.AddReturnedValue(ReturnedState.Error, $"شماره تراکنش {transactionId} معتبر نمیباشد.", RVType: "transactionId");
                }

                if (returnedVal.HasError == true)
                    return returnedVal;



            }
            catch (Exception e)
            {
                returnedVal.AddReturnedValue(e);
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
            }
            return returnedVal;
        }

        [XmlIgnore()]
        [JsonIgnore()]
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Returns at once when IsDisposed is true and otherwise calls the parameterless
        /// base.Dispose(); any exception is logged, not rethrown.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                base.Dispose();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        /// <summary>
        /// A null or empty sequence throws NullReferenceException to the caller before the monitor
        /// scope opens; Count() walks the whole sequence to decide this.
        /// </summary>
        public static List<Packet> GenerateReadResponse(
     IEnumerable<WebAttendanceLogOnAdmin> attendanceRecord,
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

                    // Partition and isSync pass straight through; any failure inside the scope is
                    // logged and null is returned instead of a list.
                    var packets = attendanceRecord?.GeneratePackets(PacketType.AttendanceLogOnAdmin, (short)AttendanceLogOnAdminActions.ReadResponse, partitionId: partition,
                        isSync: isSync);

                    return packets;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }

        }


        /// <summary>
        /// This type never handles incoming packets: every call throws NotSupportedException.
        /// </summary>
        public Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData Connection)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Casting a short to the enum does not check the value, so 6 gives "ReadResponse" and 3
        /// gives "3"; the catch returns "Error(n)".
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                var enumData = (WebAttendanceLogOnAdmin.AttendanceLogOnAdminActions)action;
                return enumData.ToString();
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e: e);
                return $"Error({action})";
            }

        }

        /// <summary>
        /// Returns Utilities.GetDisplay for the cast value; if that throws, the error is logged and
        /// "Error(n)" is returned.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return Utilities.GetDisplay((WebAttendanceLogOnAdmin.AttendanceLogOnAdminActions)action);
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e: e);
                return $"Error({action})";
            }

        }
    }
}
