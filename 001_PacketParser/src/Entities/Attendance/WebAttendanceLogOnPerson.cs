/*
 * Models one person's attendance log entry from a device, with user, door, status and verify-mode
 * text, job code, photo bytes and the device info it is sent with. Outbound, the static
 * GenerateReadResponse stamps one WebAttendanceDeviceInfo onto every record and packs the batch as
 * AttendanceLogOnPersonel packets with the ReadResponse action. Inbound, DataReceived handles only
 * ReadResponse packets and forwards them to OnSync or OnReadResponse, so subscribers must attach
 * before packets arrive. SetActionInt maps an action string to an integer code, and CheckValidtion
 * screens transaction ids.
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
    public class WebAttendanceLogOnPerson : Serializable<WebAttendanceLogOnPerson>, IAttendanceLogOnPerson, IReceiver
    {
        #region actions  
        /// <summary>
        /// Codes compared with pack.PacketActions and written into outgoing packets; 3 and 4 have
        /// no name.
        /// </summary>
        public enum AttendanceLogOnPersonActions : int
        {
            [PersianName("نامشخص")] Unknown = 0,
            [PersianName("درخواست ذخیره")] SaveRequest = 1,
            [PersianName("پاسخ به درخواست ذخیره")] SaveResponse = 2,
            [PersianName("درخواست خواندن")] ReadRequest = 5,
            [PersianName("سینک")] ReadResponse = 6,
            [PersianName("ریست")] Reset = 7,
        }
        #endregion actions

        #region  Event
        /// <summary>
        /// Handlers return Task so they can be awaited; OnSync receives packets marked IsSynced and
        /// OnReadResponse receives the rest.
        /// </summary>
        public event Func<object, PacketParser.EventArgs.ConnectionEventArgs<WebAttendanceLogOnPerson>, Task> OnReadResponse;
        public event Func<object, PacketParser.EventArgs.ConnectionEventArgs<WebAttendanceLogOnPerson>, Task> OnSync;
        #endregion


        #region Field
        /// <summary>
        /// Set only by Dispose(bool); combined with base.IsDisposed in the IsDisposed property.
        /// </summary>
        private bool _isDisposed;
        #endregion


        /// <summary>
        /// Null or empty input throws NullReferenceException to the caller before the monitor scope
        /// opens, and Count() enumerates the sequence to decide this; inside the scope any failure
        /// is logged and null is returned.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebAttendanceLogOnPerson> attendanceRecords,
            WebAttendanceDeviceInfo deviceInfo,
            int partition = 0,
            bool isSync = false)
        {
            if (attendanceRecords == null || attendanceRecords.Count() <= 0)
                throw new NullReferenceException();
            using (new JaegerMonitor())
            {
                try
                {
                    if (attendanceRecords == null || attendanceRecords.Count() <= 0)
                        throw new NullReferenceException();

                    // Every record receives the same deviceInfo value, which changes the caller's
                    // objects, and this happens before the records reach GeneratePackets.
                    foreach (var attendanceRecord in attendanceRecords)
                    {
                        attendanceRecord.DeviceInfo = deviceInfo;
                    }

                    var packets = attendanceRecords?.GeneratePackets(PacketType.AttendanceLogOnPersonel, (short)AttendanceLogOnPersonActions.ReadResponse,
                        partitionId: partition, isSync: isSync);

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
        /// Backing field for DeviceInfo; GenerateReadResponse fills it, while DataReceived never
        /// touches it.
        /// </summary>
        WebAttendanceDeviceInfo _deviceInfo;
        public WebAttendanceDeviceInfo DeviceInfo { get => _deviceInfo; set => _deviceInfo = value; }


        #region Field 

        public Guid DeviceGuid { get; set; }
        public int PartitionId { get; set; }
        public int TransactionId { get; set; }
        public DateTime LogTime { get; set; }
        private string _attendanceStatus;
        public long UserId { get; set; }
        public int DoorId { get; set; }
        /// <summary>
        /// AttendanceStatus and VerifyMode simply pass values to and from private fields, with no
        /// conversion or check.
        /// </summary>
        public string AttendanceStatus
        {
            get => _attendanceStatus;
            set => _attendanceStatus = value;
        }

        private string _verifyMode;
        public string VerifyMode
        {
            get => _verifyMode;
            set => _verifyMode = value;
        }

        public int JobCode { get; set; }
        public string AntiPassv { get; set; }
        public byte[] Photo { get; set; }
        public string IpAddress { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public int TerminalID { get; set; }
        public int ActionInt { get; set; }

        /// <summary>
        /// If Utilities.ParseToInt returns a value above zero, that value is returned unchanged;
        /// zero or below falls through to an exact, case-sensitive match, so "Duty Off" gives 257
        /// and "out" matches nothing.
        /// </summary>
        public static int SetActionInt(string ActionString)
        {
            try
            {
                int terminalIDInt = Utilities.ParseToInt(ActionString);

                if (terminalIDInt > 0)
                    return terminalIDInt;

                switch (ActionString)
                {
                    case "Duty On":
                        return 1;
                    case "Duty Off":
                        return 257;
                    case "Overtime Off":
                        return 769;
                    case "Overtime On":
                        return 513;
                    case "In":
                        return 1025;
                    case "Out":
                        return 1281;
                    // Any unmatched string sends its raw text through the WebTelegramMessage
                    // monitoring bot and returns 0, the same value the catch block returns.
                    default:
                        WebTelegramMessage.GetAttendanceRealTimeMonitoring_bot().Sent2web($"❌❌ActionString IS=> {ActionString} ❌❌");
                        return 0;
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return 0;
            }


        }


        /// <summary>
        /// New instances start with Status true unless a caller sets it.
        /// </summary>
        public bool Status { get; set; } = true;
        #endregion

        /// <summary>
        /// The parameter shadows the TransactionId property, so the check uses the argument, not
        /// this record's value; only negatives fail, so 0 passes and -1 adds an Error entry, and
        /// exceptions are stored and logged rather than thrown.
        /// </summary>
        public BusinessLayer.ReturnedSaveFuncInfo CheckValidtion(long TransactionId)
        {
            var returnedVal = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();


            try
            {
                if (TransactionId < 0)
                {
                    returnedVal.AddReturnedValue(ReturnedState.Error, $"شماره تراکنش دستگاه {TransactionId} معتبر نمیباشد.", RVType: "TransactionId");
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
        /// Hides the base property: reports disposed when either the base class or this class's own
        /// flag is set.
        /// </summary>
        [XmlIgnore()]
        [JsonIgnore()]
        public new bool IsDisposed
        {
            get { return base.IsDisposed || _isDisposed; }
        }

        /// <summary>
        /// Sends the parameterless call through Dispose(true) so both paths share the same guard.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// The flag is set before base.Dispose runs, so a second call returns at once even if the
        /// first base call threw; such exceptions are logged, not rethrown.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            try
            {
                if (_isDisposed) return;

                _isDisposed = true;
                base.Dispose(disposing);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
        /// <summary>
        /// Any action other than ReadResponse (6) falls straight to the return and is ignored.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData Connection)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                if (pack.PacketActions == (int)AttendanceLogOnPersonActions.ReadResponse)
                {
                    // Picks the event by pack.IsSynced; if that event has no subscriber, the
                    // method returns before building the event args.
                    if ((pack.IsSynced == true ? OnSync : OnReadResponse) == null)
                        return;
                    var res = new PacketParser.EventArgs.ConnectionEventArgs<WebAttendanceLogOnPerson>(pack, ConnectionUniqueId, Connection);

                    // Handler failures are logged here and go no further, while
                    // OperationCanceledException is rethrown so cancellation of
                    // Connection.cancellationToken reaches the caller.
                    try
                    {
                        if (pack.IsSynced == true)
                        {
                            await Utilities.RaiseEvent(OnSync, this, res, Connection.cancellationToken
    , 60, nameof(DataReceived));
                        }
                        else
                        {
                            await Utilities.RaiseEvent(OnReadResponse, this, res, Connection.cancellationToken
    , 60, nameof(DataReceived));
                        }
                    }
                    catch (OperationCanceledException) { throw; }
                    catch (Exception e)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(e);
                    }
                }
                return;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return;
            }

        }


        /// <summary>
        /// Display text comes from Utilities.GetDisplay on the cast value; on failure the action
        /// number is logged with the error and "Error(n)" is returned.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return Utilities.GetDisplay((AttendanceLogOnPersonActions)action);
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e: e, Message: $"action:{action}");
                return $"Error({action})";
            }

        }

        /// <summary>
        /// The cast does not validate the value, so 2 gives "SaveResponse" and an undefined 3 gives
        /// "3".
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                var enumData = (AttendanceLogOnPersonActions)action;
                return enumData.ToString();
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e: e, Message: $"action:{action}");
                return $"Error({action})";
            }

        }

    }

}
