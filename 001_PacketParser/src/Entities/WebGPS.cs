/*
 * Represents one recorded GPS point and also acts as the packet receiver for GPS traffic. The
 * static Generate methods turn points, read parameters or save responses into Packet lists tagged
 * with PacketType.GPS and a GpsActions code. DataReceived reads the action code of an incoming
 * packet and raises the matching async event, passing along the connection and its cancellation
 * token. Description and PointDurationTime build display text from the stored time, duration and
 * distance values. After Dispose all events are cleared, and any later DataReceived call throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebGPS : Serializable<WebGPS>, IGPS, IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IReceiver
    {

        #region Constants
        private const int ChunckSizeKB = 100;
        #endregion

        #region Implementation of IGPS

        public int Id { get; set; }

        public int UId { get; set; }

        #region Implementation of IGPSBase




        /// <summary>
        /// Defaults to the local time at construction.
        /// </summary>
        public DateTime DateM { get; set; } = DateTime.Now;

        public DateTime? DateMUtc { get; set; }

        public Guid UserAccGuid { get; set; } = Guid.Empty;

        public short UserAccId { get; set; }

        public decimal Distance { get; set; }

        public string Icon { get; set; } = "Null.png";

        public EnGpsActivity Activity { get; set; }

        /// <summary>
        /// Alias that reads and writes the same Activity value, so setting either changes both.
        /// </summary>
        [DefaultValue(EnGpsActivity.None)]
        public EnGpsActivity A { get => Activity; set => Activity = value; }

        public string PointNumber { get; set; } = ".";

        public decimal FromStartPointDistance { get; set; }
        #endregion

        /// <summary>
        /// Built on every read, starting from GPSTime's hour and minute without zero padding, so
        /// 9:05 shows as 9:5. The stop duration is added only above 120 seconds. Each distance is
        /// added only when rounding to a whole number gives more than zero: 0.4 rounds to 0 and is
        /// skipped, while 0.6 rounds to 1 and is shown. Distances use "N0", with group separators
        /// and no decimals. The setter discards values, and any error is logged and yields an empty
        /// string.
        /// </summary>
        public string? Description
        {
            get
            {
                try
                {
                    StringBuilder sb =
                        new StringBuilder($"زمان {GPSTime.Hour}:{GPSTime.Minute}");
                    if (PointDurationSeconds > 120)
                    {
                        sb.Append(" ** مدت توقف:" + PointDurationTime);
                    }

                    if (Math.Round(FromLastPointDistance, 0) > 0)
                    {
                        sb.Append(" ** فاصله از نقطه قبلی:" + FromLastPointDistance.ToString("N0") + "متر");
                    }

                    if (Math.Round(FromStartPointDistance, 0) > 0)
                    {
                        sb.Append(" ** فاصله از ابتدای مسیر:" + FromStartPointDistance.ToString("N0") + "متر");
                    }

                    return sb.ToString();
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return "";
                }
            }
            set { }
        }

        public DateTime GPSTime { get; set; } = DateTime.Now;

        public DateTime InsertTime { get; set; }

        public string? ColorHex { get; set; }

        /// <summary>
        /// Truncates seconds to whole minutes before formatting: 150 seconds becomes 2.5, and the
        /// int cast gives 2.
        /// </summary>
        public string? PointDurationTime => Calendar.Minutes2TimeFormat((int)(PointDurationSeconds / 60));

        public decimal Latitude { get; set; }

        public decimal Longitude { get; set; }

        public decimal Speed { get; set; }

        public decimal Time { get; set; }

        public decimal Altitude { get; set; }

        public decimal Bearing { get; set; }

        /// <summary>
        /// Starts at decimal.MaxValue until a real accuracy is assigned.
        /// </summary>
        public decimal Accuracy { get; set; } = decimal.MaxValue;


        public decimal FromLastPointDistance { get; set; }

        public decimal PointDurationSeconds { get; set; }

        public int PreviewsID { get; set; }

        #endregion

        #region Implementation of IHasGuid

        /// <summary>
        /// A new Guid is generated for each instance unless a value is assigned or deserialized
        /// over it.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        #endregion

        #region Implementation of IHasStatus

        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        #endregion

        #region Implementation of IHasModified

        public DateTime Modified { get; set; }

        #endregion
        /// <summary>
        /// Kept out of JSON, so it is not carried in serialized packets.
        /// </summary>
        [JsonIgnore]
        public WebUserInformation UserInfo { get; set; }
        #region Implementation of IHasJustGuid

        public Guid UserGuid { get; set; } = Guid.Empty;

        #endregion

        public ServerStatusForClient ServerStatus { get; set; } = ServerStatusForClient.Delivered;

        #region Statics

        /// <summary>
        /// Builds a single packet whose Args hold the GPS packet type number as text and then the
        /// serialized GpsReadEventArgs. The order matters because the ReadRequest branch of
        /// DataReceived parses Args[1] back into GpsReadEventArgs. Any error is logged and null is
        /// returned.
        /// </summary>
        public static Packet GenerateReadRequest(int requestedUId, DateTime date1, DateTime date2)
        {
            using var ____ = new JaegerMonitor($"GenerateReadRequest");
            try
            {
                return new Packet(PacketType.GPS, (short)GpsActions.ReadRequest, null,
                    new List<string> { ((short)PacketType.GPS).ToString(), new GpsReadEventArgs { RequestedUId = requestedUId, Date1 = date1, Date2 = date2 }.ToString() }.ToArray());
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }

        /// <summary>
        /// A null or empty input throws before any packet is built. A lazy sequence is enumerated
        /// here by Count() and again by GeneratePackets. Packets are generated with CRC
        /// calculation, and other errors are logged and turned into null.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebGPS> items)
        {
            if (items == null || items.Count() <= 0)
            {
                throw new NullReferenceException();
            }
            using var ____ = new JaegerMonitor($"GenerateReadResponse");
            try
            {
                return items == null ? null : Utilities.GeneratePackets(items, PacketType.GPS,
                    (short)GpsActions.ReadResponse, crcCalculation: true);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }

        /// <summary>
        /// Null input gives null. Unlike the read builders, errors are logged and then rethrown,
        /// and no CRC calculation is requested.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebGPS> gpses)
        {
            using var ____ = new JaegerMonitor($"GenerateSaveRequest");
            try
            {
                return gpses == null
                    ? null
                    : Utilities.GeneratePackets(gpses, PacketType.GPS, (short)GpsActions.SaveRequest);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                throw;
            }
        }

        /// <summary>
        /// isSync is forwarded unchanged to GeneratePackets; null input gives null, and errors are
        /// logged and rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses,
            bool isSync = false)
        {
            using var ____ = new JaegerMonitor($"GenerateSaveResponse");
            try
            {
                return responses == null
                    ? null
                    : Utilities.GeneratePackets(responses, PacketType.GPS, (short)GpsActions.SaveResponse, isSync: isSync);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                throw;
            }
        }

        /// <summary>
        /// Builds packets with CRC but has no null guard; any error is logged and null is returned.
        /// DataReceived takes no action on an incoming Reset.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebGPS> gpses)
        {
            using var ____ = new JaegerMonitor($"GenerateReset");
            try
            {
                return Utilities.GeneratePackets(gpses, PacketType.GPS, (short)GpsActions.Reset, crcCalculation: true);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }

        #endregion


        /// <summary>
        /// Dispatches an incoming packet by its action code, raising an event only when it has at
        /// least one subscriber. Cancellation exceptions pass through to the caller, while all
        /// other errors are logged and swallowed.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // Checked before anything else, so a disposed receiver fails loudly instead of
            // silently dropping packets.
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using var ____ = new JaegerMonitor($"DataReceived");
            try
            {
                // Without a connection there is no cancellation token or connection context for
                // the event args, so the packet is dropped.
                if (connection == null)
                {
                    return;
                }
                // Stops before any handler runs if the connection has already been cancelled.
                connection?.cancellationToken.ThrowIfCancellationRequested();

                switch ((GpsActions)pack.PacketActions)
                {
                    case GpsActions.SaveResponse:
                        {
                            if (OnSaveResponse != null)
                            {
                                await Utilities.RaiseEvent(OnSaveResponse, this,
                                    new SaveResponseEventArgs(pack, connectionUniqueId, connection),
                                    connection.cancellationToken);
                            }
                            break;
                        }
                    case GpsActions.ReadRequest:
                        {
                            if (OnReadRequest != null)
                            {
                                // Args[1] carries the request serialized by GenerateReadRequest;
                                // the connection details are attached after parsing because they
                                // are not part of the payload.
                                GpsReadEventArgs args = pack.Args[1].FromJson<GpsReadEventArgs>();
                                args.ConnectionUniqueId = connectionUniqueId;
                                args.Connection = connection;
                                await Utilities.RaiseEvent(OnReadRequest, this, args, connection.cancellationToken);
                            }
                            break;
                        }
                    case GpsActions.ReadResponse:
                        {
                            if (OnReadResponse != null || OnSync != null)
                            {
                                ConnectionEventArgs<WebGPS> args =
                                    new ConnectionEventArgs<WebGPS>(pack, connectionUniqueId, connection);
                                // Synced packets go only to OnSync and all others go only to
                                // OnReadResponse, although the guard above lets either
                                // subscription in.
                                if (pack.IsSynced)
                                {
                                    await Utilities.RaiseEvent(OnSync, this, args, connection.cancellationToken);
                                }
                                else
                                {
                                    await Utilities.RaiseEvent(OnReadResponse, this, args, connection.cancellationToken);
                                }
                            }

                            break;
                        }
                    case GpsActions.SaveRequest:
                        {
                            if (OnSaveRequest != null)
                            {
                                ConnectionEventArgs<WebGPS> args =
                                    new ConnectionEventArgs<WebGPS>(pack, connectionUniqueId, connection);
                                await Utilities.RaiseEvent(OnSaveRequest, this, args, connection.cancellationToken);
                            }

                            break;
                        }
                    // Reset and any unknown action code are accepted and ignored.
                    case GpsActions.Reset:
                        break;
                    default:
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }



        /// <summary>
        /// Casting a short to the enum does not throw, and an undefined value prints as its number,
        /// so 99 gives "99".
        /// </summary>
        public string? GetPacketActionEnumName(short action)
        {
            try
            {
                return ((GpsActions)action).ToString();
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// Same cast as above, but the name comes from the GetDisplay extension; a failure is
        /// logged and gives "Error(n)".
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return ((GpsActions)action).GetDisplay();
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e);
                return $"Error({action})";
            }

        }

        public override void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Kept out of both XML and JSON so the disposed state never travels with the object.
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Sets IsDisposed first so repeated calls return at once. It then releases all five event
        /// subscriptions, so handlers are no longer referenced, and finally calls base.Dispose().
        /// Errors are logged, not thrown.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                IsDisposed = true;
                if (OnReadRequest != null)
                {
                    OnReadRequest = null;
                }
                if (OnReadResponse != null)
                {
                    OnReadResponse = null;
                }
                if (OnSaveRequest != null)
                {
                    OnSaveRequest = null;
                }
                if (OnSaveResponse != null)
                {
                    OnSaveResponse = null;
                }
                if (OnSync != null)
                {
                    OnSync = null;
                }

                base.Dispose();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }

        }

        /// <summary>
        /// Handlers return Task and are awaited through Utilities.RaiseEvent, so DataReceived does
        /// not finish until they complete.
        /// </summary>
        public event Func<object, GpsReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebGPS>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebGPS>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebGPS>, Task> OnSync;
    }
}
