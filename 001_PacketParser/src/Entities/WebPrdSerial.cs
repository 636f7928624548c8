/*
 * Carries a product's serial with an optional start and end date, delivery-tracking fields and
 * detail rows, and serves as the packet receiver for serial packets. DataReceived casts the
 * incoming action to WebSerialActions and awaits the OnSaveRequest or OnSaveResponse subscribers.
 * The static Generate methods turn serial items or save results into PrdSerial packets through
 * Utilities.GeneratePackets, attaching a readable debug description built from each item. Handlers
 * run only through these events, so they must be attached before packets arrive.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using PacketParser.EventArgs;
using Serilog;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public partial class WebPrdSerial : Serializable<WebPrdSerial>, IPrdSerial, IReceiver, ISyncFromClient2Server<WebPrdSerial>
    {
        /// <summary>
        /// Leaves DetList null, unlike the stock header type, so code adding detail rows must
        /// create the list first.
        /// </summary>
        public WebPrdSerial()
        {

        }
        #region Events
        /// <summary>
        /// Raised only from DataReceived for SaveRequest packets, with the packet and its
        /// connection carried in the event args.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebPrdSerial>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        #endregion

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public Guid ProductGuid { get; set; }
        public string Serial { get; set; }
        public string GarrantyCode { get; set; }
        /// <summary>
        /// Both bounds are optional; null means that end of the range was not supplied.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }

        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }
        public List<WebPrdSerialDetail> DetList { get; set; }
        
        /// <summary>
        /// Rejects calls once IsDisposed is set, then dispatches only SaveRequest and SaveResponse.
        /// Cancellation is rethrown, while any other exception, including one from a handler, is
        /// logged and swallowed.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData Connection)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using var m = new JaegerMonitor();
            try
            {
                // The raw short from the packet is cast without a range check, so a number with no
                // member falls through to the default branch.
                switch ((WebSerialActions)pack.PacketActions)
                {
                    case WebSerialActions.SaveRequest:
                        var e1 = new ConnectionEventArgs<WebPrdSerial>(pack, ConnectionUniqueId, Connection);
                        await Utilities.RaiseEvent(OnSaveRequest, this, e1, Connection.cancellationToken);
                        break;
                    case WebSerialActions.SaveResponse:
                        var e2 = new SaveResponseEventArgs(pack, ConnectionUniqueId, Connection);
                        await Utilities.RaiseEvent(OnSaveResponse, this, e2, Connection.cancellationToken);
                        break;
                    default:
                        Log.Error($"Unrecognized packetAction for WebPrdAnbarGardani({pack.PacketActions})");
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
            }
        }

        /// <summary>
        /// A number with no WebSerialActions member comes back as its digits, because Enum.ToString
        /// falls back to the numeric value.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            return ((WebSerialActions)action).ToString();
        }

        public string GetPacketActionName(short action)
        {
            return Utilities.GetDisplay((WebSerialActions)action);
        }

        #region Generate Methods
        /// <summary>
        /// Null or empty input throws inside the try, so it is logged and the method returns null.
        /// A fresh Guid serves as TranNo, giving each call its own transaction number.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebPrdSerial> webPrdSerial, int partitionId)
        {
            using var m = new JaegerMonitor();
            try
            {
                if (webPrdSerial == null || !webPrdSerial.Any()) throw new NullReferenceException();
                // Each item is rendered as "{Guid}/{Serial}", e.g. a serial ABC123 yields
                // "<guid>/ABC123", and these strings are passed to GenerateDebugDescription for
                // the packet's debug text.
                var description = Utilities.GenerateDebugDescription(webPrdSerial.Select(p => $"{p.Guid}/{p.Serial}"));
                return webPrdSerial == null ? null : Utilities.GeneratePackets(
                    webPrdSerial,
                    Entities.PacketType.PrdSerial,
                    (short)WebSerialActions.SaveRequest,
                    TranNo: Guid.NewGuid(),
                    partitionId: partitionId,
                    debugDescription: description);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Null or empty input throws NullReferenceException inside the try; it is logged and then
        /// rethrown, so unlike GenerateSaveRequest the caller receives the exception rather than
        /// null.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using var m = new JaegerMonitor();
            try
            {
                if (responses == null || responses.Count() <= 0)
                    throw new NullReferenceException();
                // Each result is rendered as "Guid:{Guid}/Success:{SaveResultStatus}/{Message}"
                // for the debug description.
                var description = Utilities.GenerateDebugDescription(responses.Select(p => $"Guid:{p.Guid}/Success:{p.SaveResultStatus}/{p.Message}"));
                return responses == null ? null : Utilities.GeneratePackets(responses, Entities.PacketType.PrdSerial, (short)WebSerialActions.SaveResponse, debugDescription: description);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        #endregion

        #region IEditableDelivery
        public Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "") => throw new NotImplementedException();
        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount, string tranName) => throw new NotImplementedException();
        public Task<ReturnedSaveFuncInfo> ResendNotSents(string contextGuid, CancellationToken token, string tranName, short maxparalelTask) => throw new NotImplementedException();
        #endregion
    }
}
