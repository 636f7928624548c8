/*
 * Barcode entity that is also the packet endpoint for the Barcode packet type. The static Generate
 * methods turn read requests, barcode lists and save results into Packet objects for sending.
 * DataReceived takes an incoming Barcode packet, switches on its action code and raises the
 * matching event with the packet, connection id, connection and the connection's cancellation
 * token. Read responses flagged as synced go to OnSync instead of OnReadResponse. The generate and
 * receive methods run inside a JaegerMonitor scope and report exceptions to WebErrorLog.
 */
using PacketParser.EventArgs;
using PacketParser.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
    public class WebBarcode : Serializable<WebBarcode>, IBarcode, IReceiver, IHasChangeStatus
    {
        #region Property
        //*************************
        public string Name { get; set; } = "";
        public string BarCode { get; set; } = "";
        public string Description { get; set; } = "";
        public short DepotId { get; set; }
        /// <summary>
        /// Defaults: CreateDate takes the local clock at construction, and ExpireDate is
        /// DateTime.MaxValue, so a new barcode never expires until set. Price type sell1,
        /// ComboPrice and a quantity of one follow.
        /// </summary>
        public DateTime CreateDate { get; set; } = DateTime.Now;
        public DateTime ExpireDate { get; set; } = DateTime.MaxValue;
        public EnPriceType PriceType { get; set; } = EnPriceType.sell1;
        public decimal Price { get; set; }
        public short PriceT { get; set; }
        public BarcodePriceType Type { get; set; } = BarcodePriceType.ComboPrice;
        public decimal Quantity { get; set; } = decimal.One;
        public Guid? DepotGuid { get; set; }
        public EntityChangeSt ChangeStatus { get; set; }
        #endregion
        #region Events
        public event Func<object, BarcodeReadEventArgs, Task> OnReadRequest;
        public event Func<object, EventArgs.ConnectionEventArgs<WebBarcode>, Task> OnReadResponse;
        public event Func<object, EventArgs.ConnectionEventArgs<WebBarcode>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, EventArgs.ConnectionEventArgs<WebBarcode>, Task> OnSync;

        #endregion
        #region Generate
        /// <summary>
        /// Builds one packet with no body: args hold the action code as text and then the
        /// serialized BarcodeReadEventArgs carrying the given modified time. Failures are logged
        /// and rethrown, while the list generators below return null instead.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (new JaegerMonitor())
                try
                {
                    var request = new[] { ((short)BarcodeActions.ReadRequest).ToString(), new BarcodeReadEventArgs { Modified = modified }.ToString() };
                    return new Packet(PacketType.Barcode, (short)BarcodeActions.ReadRequest, args: request);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
        }
        /// <summary>
        /// Null or empty input throws NullReferenceException before the try, so that case is not
        /// logged. Other failures are logged and yield null. isSync is passed to GeneratePackets;
        /// on receipt, DataReceived checks pack.IsSynced to pick OnSync.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebBarcode> barcodes, bool isSync = false)
        {
            if (barcodes == null || barcodes.Count() <= 0)
                throw new NullReferenceException();
            using (new JaegerMonitor())
                try
                {
                    return barcodes?.GeneratePackets(PacketType.Barcode, (short)BarcodeActions.ReadResponse, null, isSync, null, 0, true);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
        }
        /// <summary>
        /// Null input returns null through the null-conditional call, and an empty sequence still
        /// goes to GeneratePackets. Failures are logged and give null.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebBarcode> barcodes)
        {
            using (new JaegerMonitor())
                try
                {
                    return barcodes?.GeneratePackets(PacketType.Barcode, (short)BarcodeActions.SaveRequest);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
        }
        /// <summary>
        /// Packs save results for the sender. Null input or a failure yields null.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (new JaegerMonitor())
                try
                {
                    return responses?.GeneratePackets(PacketType.Barcode, (short)BarcodeActions.SaveResponse);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
        }
        #endregion
        #region receive
        /// <summary>
        /// A ReadRequest packet, or any action not listed in the switch, is ignored here.
        /// Exceptions from decoding or from handlers are logged and not rethrown, so the caller
        /// does not see them.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            using (new JaegerMonitor())
                try
                {
                    switch ((BarcodeActions)pack.PacketActions)
                    {
                        case BarcodeActions.SaveRequest:
                            var reqEvnt = new EventArgs.ConnectionEventArgs<WebBarcode>(pack, connectionUniqueId, connection);
                            await OnSaveRequest.RaiseEvent(this, reqEvnt, connection.cancellationToken);
                            break;
                        case BarcodeActions.SaveResponse:
                            await OnSaveResponse.RaiseEvent(this, new SaveResponseEventArgs(pack, connectionUniqueId, connection), connection.cancellationToken);
                            break;
                        case BarcodeActions.ReadResponse:
                            var resEvnt = new EventArgs.ConnectionEventArgs<WebBarcode>(pack, connectionUniqueId, connection);
                            try
                            {
                                // A synced read response raises OnSync, and any other raises
                                // OnReadResponse. Both get the same event args.
                                if (pack.IsSynced)
                                    await OnSync.RaiseEvent(this, resEvnt, connection.cancellationToken);
                                else
                                    await OnReadResponse.RaiseEvent(this, resEvnt, connection.cancellationToken);
                            }
                            catch (Exception ex)
                            {
                                WebErrorLog.ErrorLogInstance.StartLog(ex);
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }
        /// <summary>
        /// Returns the BarcodeActions member name. A code with no matching member comes back as its
        /// number in text, as Enum.ToString does.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            return ((BarcodeActions)action).ToString();
        }
        public string GetPacketActionName(short action)
        {
            return GetPacketActionEnumName(action);
        }
        #endregion
    }
}
