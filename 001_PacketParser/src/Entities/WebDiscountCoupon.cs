/*
 * Discount coupon entity that also handles DiscountCoupon packets. Static Generate methods turn
 * coupons, save results or coupon Guids into packets through Utilities.GeneratePackets, or build
 * one read-request packet directly, each inside a JaegerMonitor scope. DataReceived on an instance
 * raises the event that matches the packet's action, and DiscountCouponWaiter hooks OnSaveResponse
 * to await one coupon's save result. Dispose sets IsDisposed and clears every event, after which
 * DataReceived throws.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting.DiscountCoupon;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Serilog;

namespace PacketParser.Entities
{
    /// <summary>
    /// The same type is both the coupon payload (the properties) and the packet handler for
    /// PacketType.DiscountCoupon (events, DataReceived, Dispose).
    /// </summary>
    public class WebDiscountCoupon : ICouponDiscount, IDeliverableEntity
    {

        public Guid Guid { get; set; }
        public string CouponCode { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public bool SingleUse { get; set; }
        public int CountCouponUse { get; set; }
        public int CountCouponUseForUser { get; set; }
        public Guid CashierGuid { get; set; }
        public DateTime Modified { get; set; }
        public bool Status { get; set; }
        public List<WebDiscountCouponDetail> DetailList { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }

        /// <summary>
        /// Builds SaveRequest packets for the coupons in the given partition; null or empty input
        /// raises NullReferenceException, which, like any failure here, is logged and rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebDiscountCoupon> webCoupon, int partitionId)
        {
            using (JaegerMonitor monitor = new JaegerMonitor())
            {
                try
                {
                    if (webCoupon == null || !webCoupon.Any()) throw new NullReferenceException();
                    return
                        Utilities.GeneratePackets(webCoupon, PacketType.DiscountCoupon,
                            (short)CouponActions.SaveRequest, partitionId: partitionId);
                }
                catch (Exception e)
                {
                    Log.Error(e, "");
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds SaveResponse packets from save results and attaches a debug description; empty
        /// input throws and failures are rethrown, as in GenerateSaveRequest.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (JaegerMonitor monitor = new JaegerMonitor())
            {
                try
                {
                    if (responses == null || responses.Count() <= 0)
                        throw new NullReferenceException();
                    // One entry per response, in the form Guid:{guid}/Success:{status}/{message}.
                    var debugContents = Utilities.GenerateDebugDescription(
                        responses.Select(p => $"Guid:{p.Guid}/Success:{p.SaveResultStatus}/{p.Message}"));
                    return
                        Utilities.GeneratePackets(responses, PacketType.DiscountCoupon,
                            (short)CouponActions.SaveResponse, debugDescription: debugContents);
                }
                catch (Exception e)
                {
                    Log.Error(e, "");
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds a single ReadRequest packet with no byte payload and a new Guid; Args[0] holds
        /// the action number as text and Args[1] the text form of HesabMoeinReadEventArgs carrying
        /// the modified date.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (var monitor = new JaegerMonitor())
            {
                try
                {
                    short packetFunction = (short)CouponActions.ReadRequest;
                    var args = new List<string>() { packetFunction.ToString() };
                    var modifiedArg = new HesabMoeinReadEventArgs() { Modified = modified };
                    // DataReceived parses Args[1] as JSON into HesabMoeinReadEventArgs, so this
                    // text form must stay readable that way.
                    args.Add(modifiedArg.ToString());
                    Packet packet = new Packet(PacketType.DiscountCoupon, (short)CouponActions.ReadRequest, (byte[])null,
                        args.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 300000);
                    return packet;
                }
                catch (Exception e)
                {
                    Log.Error(e, "");
                    throw;
                }
            }
        }


        /// <summary>
        /// Builds ReadResponse packets and passes isSync through to GeneratePackets. Unlike the
        /// save builders, empty input and every other failure are logged and null is returned, so
        /// callers must check for null.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebDiscountCoupon> webCoupon, bool isSync, int partitionId)
        {
            using (JaegerMonitor monitor = new JaegerMonitor())
            {
                try
                {
                    if (webCoupon == null || !webCoupon.Any()) throw new NullReferenceException();
                    var packResponse = Utilities.GeneratePackets(webCoupon, PacketType.DiscountCoupon,
                        (short)CouponActions.ReadResponse,isSync:isSync,partitionId:partitionId);

                    return packResponse;
                }
                catch (Exception e)
                {
                    Log.Error(e, "");
                    return null;
                }
            }
        }

        /// <summary>
        /// Builds DeleteRequest packets from coupon Guids with addSync set; empty input or any
        /// failure is logged and yields null instead of an exception.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<Guid> coupons)
        {
            using (JaegerMonitor monitor = new JaegerMonitor())
            {
                try
                {
                    if (coupons == null || !coupons.Any()) throw new NullReferenceException();
                    return coupons != null ? Utilities.GeneratePackets(coupons,
                        PacketType.DiscountCoupon,
                        (short)CouponActions.DeleteRequest, addSync: true) : null;
                }
                catch (Exception e)
                {
                    Log.Error(e, "");
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns the CouponActions member name; an action number with no member prints as the
        /// number itself, so an undefined 99 gives "99".
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            return ((CouponActions)action).ToString();
        }

        /// <summary>
        /// Same lookup, but returns the display text from the GetDisplay extension.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            return ((CouponActions)action).GetDisplay();
        }

        /// <summary>
        /// Routes an incoming packet by its PacketActions value to the matching event; unmatched
        /// actions and events with no subscribers are ignored. Cancellation propagates to the
        /// caller, and any other exception is logged and swallowed.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            // Dispose clears the events, so packets arriving afterwards are rejected here instead
            // of being dropped silently.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (var monitor = new JaegerMonitor())
            {
                try
                {
                    switch ((CouponActions)pack.PacketActions)
                    {
                        case CouponActions.SaveRequest:
                            if (OnSaveRequest != null)
                            {
                                var connectionArgs = new ConnectionEventArgs<WebDiscountCoupon>(pack, ConnectionUniqueId, connection);
                                await Utilities.RaiseEvent(OnSaveRequest, this, connectionArgs, connection.cancellationToken);
                            }
                            break;

                        case CouponActions.SaveResponse:
                            if (OnSaveResponse != null)
                            {
                                var connectionArgs = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
                                await Utilities.RaiseEvent(OnSaveResponse, this, connectionArgs, connection.cancellationToken);
                            }
                            break;

                        case CouponActions.ReadRequest:
                            if (OnReadRequest != null)
                            {
                                // Args[1] is the read argument written by GenerateReadRequest;
                                // connection details are not in the packet, so they are attached
                                // after parsing.
                                var reedData = Json.FromJson<HesabMoeinReadEventArgs>(pack.Args[1]);
                                reedData.ConnectionUniqueId = ConnectionUniqueId;
                                reedData.Connection = connection;
                                await Utilities.RaiseEvent(OnReadRequest, this, reedData, connection.cancellationToken);
                            }
                            break;

                        case CouponActions.ReadResponse:
                            if (OnReadResponse != null || OnSync != null)
                            {
                                var connectionArgs = new ConnectionEventArgs<WebDiscountCoupon>(pack, ConnectionUniqueId, connection);
                                // Synced packets go to OnSync and reach OnReadResponse only when
                                // OnSync has no subscriber, because the break below leaves the
                                // switch; unsynced packets go only to OnReadResponse. With
                                // IsSynced true and both events hooked, only OnSync runs.
                                if (pack.IsSynced)
                                {
                                    if (OnSync != null)
                                    {
                                        await Utilities.RaiseEvent(OnSync, this, connectionArgs, connection.cancellationToken);
                                        break;
                                    }

                                    if (OnReadResponse != null)
                                        await Utilities.RaiseEvent(OnReadResponse, this, connectionArgs, connection.cancellationToken);
                                }
                                else if (OnReadResponse != null)
                                    await Utilities.RaiseEvent(OnReadResponse, this, connectionArgs, connection.cancellationToken);
                            }
                            break;
                    }
                }
                catch (OperationCanceledException) { throw; }
                catch (Exception e)
                {
                    Log.Error(e, "");
                }
            }
        }

        /// <summary>
        /// Handlers return Task and are awaited through Utilities.RaiseEvent with the connection's
        /// cancellation token, one event per action.
        /// </summary>
        public event Func<object, HesabMoeinReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebDiscountCoupon>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebDiscountCoupon>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        /// <summary>
        /// IsDisposed is excluded from XML and JSON serialization, so handler state does not travel
        /// with coupon data.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebDiscountCoupon>, Task> OnSync;	[XmlIgnore]   [JsonIgnore]  public  bool IsDisposed { get; set; }

        /// <summary>
        /// A second call returns at once. IsDisposed is set before the events are cleared, so
        /// DataReceived starts rejecting packets and this instance stops referencing its
        /// subscribers.
        /// </summary>
        public void Dispose()
        {

            try
            {
                if (IsDisposed) return;
                IsDisposed = true;
                if (OnReadRequest != null)
                    OnReadRequest = null;
                if (OnReadResponse != null)
                    OnReadResponse = null;
                if (OnSaveRequest != null)
                    OnSaveRequest = null;
                if (OnSaveResponse != null)
                    OnSaveResponse = null;
                if (OnSync != null)
                    OnSync = null;
            }
            catch (Exception e)
            {
                Log.Error(e, "");
            }
        }
    }
}
