/*
 * Represents one price record that also receives packets of the LastPrice type. DataReceived casts
 * the packet action code to LastPriceActions and raises the matching event. Read responses go to
 * OnSync when the packet is synced and to OnReadResponse otherwise. The static Generate methods
 * turn lists of items or save responses into packets tagged with PacketType.LastPrice and the
 * matching action code. A shared instance is created on first use, and most failures are logged
 * through WebErrorLog instead of being thrown.
 */
#region

using System;
using PacketParser.EventArgs;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser.Entities.CompositeKeys;
using PacketParser.Entities.Interfaces;

#endregion

namespace PacketParser.Entities
{
    public class WebLastPrice : Serializable<WebLastPrice>, ILastPrice, IHasModified, IHasJustGuid, IHasStatus, IReceiver
    {



        #region Parameters

        /// <summary>
        /// Excluded from JSON and XML serialization, so it stays local to this object; Dispose
        /// reads it to run its clearing only once.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public bool IsDisposed { get; set; }

        public int PartitionId { get; set; }

        public DateTime Date { get; set; }

        public decimal Price { get; set; }

        public Guid PrdGuid { get; set; }

        public Guid TafsilGuid { get; set; }

        public Guid Guid { get; set; }

        public Guid AsGuid { get; set; }

        public Document AsType { get; set; }

        public DateTime Modified { get; set; }

        public bool Invalidated { get; set; }

        public bool Status { get; set; }

        #endregion

        #region Ctor

        public WebLastPrice()
        {

           
        }


        #endregion

        #region Event

        /// <summary>
        ///     server can or can't raise this event
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebLastPrice>, Task> OnReadResponse;


        /// <summary>
        ///     server can or can't raise this event
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebLastPrice>, Task> OnSaveRequest;


        /// <summary>
        ///     client can or can't raise this event
        /// </summary>
        public event Func<object, SaveResponseEventArgs<LastPriceCompositeKey>, Task> OnSaveResponse;

        public event Func<object, ConnectionEventArgs<WebLastPrice>, Task> OnSync;


        #endregion


        /// <summary>
        /// Every new instance starts as Delivered until a caller changes it.
        /// </summary>
        public ServerStatusForClient ServerStatus { get; set; } = ServerStatusForClient.Delivered;

        #region Methods



        /// <param name="action"></param>
        /// <returns></returns>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                // Casting a short to an enum does not check the value, so an undefined code such
                // as 9 gives "9" from ToString instead of failing.
                var enm = (LastPriceActions)action;
                return enm.ToString();
            }
            catch (System.Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }

        public string GetPacketActionName(short action)
        {
            try
            {
                // Any exception from the display lookup is logged, and the caller gets a fallback
                // text such as Error(3).
                return ((LastPriceActions)action).GetDisplay();
            }
            catch (System.Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }


        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData Connection)
        {

            // Disposed when the method exits, on every path, including thrown exceptions.
            using var monitor = new JaegerMonitor();


            try
            {
                // Unknown, ReadRequest, Reset and undefined codes match no case, so such packets
                // are ignored without any log entry.
                switch ((LastPriceActions)pack.PacketActions)
                {

                    case LastPriceActions.SaveRequest:
                        await Utilities.RaiseEvent(OnSaveRequest, this,
                            new ConnectionEventArgs<WebLastPrice>(pack, ConnectionUniqueId, Connection),
                            Connection.cancellationToken);
                        break;

                    case LastPriceActions.SaveResponse:
                        await Utilities.RaiseEvent(OnSaveResponse, this,
                            new SaveResponseEventArgs<LastPriceCompositeKey>(pack, ConnectionUniqueId, Connection),
                            Connection.cancellationToken);
                        break;

                    case LastPriceActions.ReadResponse:

                        // Skips building the event arguments when neither read handler is
                        // subscribed.
                        if (OnReadResponse == null && OnSync == null)
                            break;

                        var ArgsRead = new ConnectionEventArgs<WebLastPrice>(pack, ConnectionUniqueId, Connection);
                        try
                        {
                            // The packet's IsSynced flag picks the target: synced packets raise
                            // OnSync, and all others raise OnReadResponse.
                            if (pack.IsSynced)
                                await Utilities.RaiseEvent(OnSync, this, ArgsRead, Connection.cancellationToken);
                            else
                                await Utilities.RaiseEvent(OnReadResponse, this, ArgsRead,
                                    Connection.cancellationToken);
                        }
                        catch (OperationCanceledException) { throw; }
                        catch (Exception exception)
                        {
                            // Handler failures are logged here and do not reach the outer catch,
                            // so processing carries on for later packets.
                            WebErrorLog.ErrorLogInstance.StartLog(exception);
                        }


                        break;

                }

            }
         
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown so the caller sees it; every other exception is logged
                // and swallowed.
                throw;
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
            }
        }

        #endregion

        #region Static

        /// <summary>
        /// The values travel as the short action code of a packet and are read back by casting, so
        /// both sides need the same numbers; 3 and 4 are unassigned.
        /// </summary>
        public enum LastPriceActions
        {

            [PersianNameAttribute.PersianName("نامشخص")]
            Unknown = 0,

            [PersianNameAttribute.PersianName("درخواست ذخیره")]
            SaveRequest = 1,

            [PersianNameAttribute.PersianName("پاسخ به درخواست ذخیره")]
            SaveResponse = 2,

            [PersianNameAttribute.PersianName("درخواست خواندن")]
            ReadRequest = 5,

            [PersianNameAttribute.PersianName("سینک")]
            ReadResponse = 6,

            [PersianNameAttribute.PersianName("ریست")]
            Reset = 7,

        }

        public static WebLastPrice WebLastPriceInstance => NestedWebLastPrice.Instance;
        /// <summary>
        /// The explicit static constructor makes the runtime initialize Instance on first access to
        /// this nested class, that is, on the first read of WebLastPriceInstance. The runtime runs
        /// that initialization once.
        /// </summary>
        class NestedWebLastPrice
        {

            static NestedWebLastPrice()
            {

            }

            internal static readonly WebLastPrice Instance = new WebLastPrice();
        }
        public static List<Packet> GenerateReadResponse(IEnumerable<WebLastPrice> items, int partitionId,bool isSync = false)
        {
            // A null or empty list throws here, outside the try, so the caller gets the exception
            // rather than null.
            if (items == null || items.Count() <= 0)
                throw new NullReferenceException();

            using var monitor = new JaegerMonitor();
            try
            {
                if (items == null || (items != null && items.Count() == 0))
                    throw new NullReferenceException("جنریت لیست تهی در  LastPriceActions readresponse");

                // Any failure during packet generation is caught below, logged, and turned into a
                // null return, so callers must check for null.
                return items?.GeneratePackets(PacketType.LastPrice, (short)LastPriceActions.ReadResponse, null, isSync, null, partitionId, true);
        

            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }





        public static List<Packet> GenerateSaveRequest(IEnumerable<WebLastPrice> prices, int partitionId = 0)
        {
            using var monitor = new JaegerMonitor();
            try
            {

                // An empty sequence is rejected as well: Any() is false, so it throws, and the
                // catch below passes the exception on.
                if (prices == null || prices.Any() == false) throw new NullReferenceException();

                // Only the action code, sync flag and partition are set here; the partition
                // defaults to 0 when the caller leaves it out.
                return prices?.GeneratePackets(PacketType.LastPrice, (short)LastPriceActions.SaveRequest,isSync:false, partitionId:partitionId);

            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Unlike the two other generators, this one rethrows after logging, so callers get
                // exceptions rather than null.
                throw;
            }
        }


        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse<LastPriceCompositeKey>> responses,
            Guid RequestId)
        {
            // A null list throws to the caller. An empty list passes this check, throws inside the
            // try, and is logged, so the method returns null.
            if (responses == null) throw new NullReferenceException();

            using var monitor = new JaegerMonitor();
            try
            {
                if (responses == null || (responses != null && responses.Count() == 0))
                    throw new NullReferenceException();
                // The RequestId is passed as TranNo, which ties these response packets to the
                // request id the caller supplied.
                return responses?.GeneratePackets(PacketType.LastPrice, (short)LastPriceActions.SaveResponse,TranNo : RequestId);
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }






        #endregion

        #region Implementation of IDisposable

        public override void Dispose()
        {
            try
            {

                // Sets the flag before clearing, so a second call returns at once.
                if (IsDisposed) return;
                IsDisposed = true;

                // Dropping the save and sync handler lists releases their subscribers and stops
                // later packets from reaching them.
                if (OnSaveRequest != null)
                    OnSaveRequest = null;

                if (OnSaveResponse != null)
                    OnSaveResponse = null;

                if (OnSync != null)
                    OnSync = null;
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion
    }
}
