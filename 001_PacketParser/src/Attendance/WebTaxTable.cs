/*
 * Turns tax table rows into packets and routes incoming tax table packets to events. The static
 * Generate methods build packets for read requests, read responses, save requests, save responses
 * and resets, logging any exception before rethrowing it. DataReceived reads a packet's action
 * code and raises the matching event, choosing OnSync or OnReadResponse by the packet's IsSynced
 * flag. One shared instance is exposed through TaxTableInstance, and each row serializes to JSON
 * under one-letter property keys.
 */
using Newtonsoft.Json;
using PacketParser.Attendance.InterFaces;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PacketParser.Attendance
{
    [Serializable]
    public class WebTaxTable : Serializable<WebTaxTable>, ITaxTable, IHasGuid, IReceiver
    {
        const int ChunckSizeKb = 100;




        /// <summary>
        /// The one-letter keys are the names written to JSON, so changing one changes the
        /// serialized form that other peers read.
        /// </summary>
        [JsonProperty("a")]
        public Guid Guid { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Unlike the other data properties, it has no one-letter JsonProperty key.
        /// </summary>
        public DateTime Modified { get; set; }

        [JsonProperty("b")]
        public Int16 Year { get; set; }

        [JsonProperty("c")]
        public string Description
        {
            get { return _description; }
            // Every assigned value passes through Text.FixString before it is stored in
            // _description.
            set { _description = Text.FixString(value); }
        }

        [JsonProperty("d")]
        public DateTime StartDateM { get; set; }

        [JsonProperty("e")]
        public string StartDateSh { get; set; }

        [JsonProperty("f")]
        public DateTime EndDateM { get; set; }

        [JsonProperty("g")]
        public string EndDateSh { get; set; }

        [JsonProperty("h")]
        public decimal FromPrice { get; set; }

        [JsonProperty("i")]
        public decimal ToPrice { get; set; }

        [JsonProperty("j")]
        public decimal TaxPercentage { get; set; }

        [JsonProperty("k")]
        public decimal InitialValue { get; set; }

        /// <summary>
        /// DataReceived raises these events by action code, and handlers are awaited through
        /// RaiseEvent with the connection's cancellation token.
        /// </summary>
        public event Func<object, GeneralReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebTaxTable>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebTaxTable>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebTaxTable>, Task> OnSync;




        #region Static
        /// <summary>
        /// Returns the same instance on every call, created by the nested class's static field
        /// initializer.
        /// </summary>
        public static WebTaxTable TaxTableInstance { get { return NestedWebTaxTable.Instance; } }

        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (new PerfMonitor())
            {
                try
                {
                    // Args[0] holds the action code as text and Args[1] the serialized read
                    // arguments; DataReceived parses Args[1] with Json.FromJson, so this order
                    // must stay.
                    return new Packet(PacketType.AttendanceTaxTable, (short)TaxTableActions.ReadRequest, null, new List<string>()
                    {
                        ((short)TaxTableActions.ReadRequest).ToString(),
                        new GeneralReadEventArgs(){ Modified=modified }.ToString()
                    }.ToArray());
                }
                catch (Exception ex)
                {
                    // Logs the exception and rethrows it, so callers still see the original
                    // exception.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        public static List<Packet> GenerateReadResponse(IEnumerable<WebTaxTable> items, Int16 partitionId, bool isSync)
        {
            using (new PerfMonitor())
            {
                try
                {
                    // A null sequence yields null, not an empty list. isSync is passed to
                    // GeneratePackets, and on receipt DataReceived uses the packet's IsSynced to
                    // choose OnSync over OnReadResponse.
                    return items == null ? null : items.GeneratePackets(PacketType.AttendanceTaxTable, (Int16)TaxTableActions.ReadResponse, null, isSync, null, partitionId);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebTaxTable> items, Int16 partitionId)
        {
            using (new PerfMonitor())
            {
                try
                {
                    // Save requests are always generated with isSync set to false.
                    return items == null ? null : items.GeneratePackets(PacketType.AttendanceTaxTable, (Int16)TaxTableActions.SaveRequest, null, false, null, partitionId);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (new PerfMonitor())
            {
                try
                {
                    // Uses the shorter GeneratePackets overload, which takes no partition id or
                    // sync flag.
                    return responses == null ? null : responses.GeneratePackets(PacketType.AttendanceTaxTable, (Int16)TaxTableActions.SaveResponse);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        public static List<Packet> GenerateReset(IEnumerable<WebTaxTable> items)
        {
            using (new PerfMonitor())
            {
                try
                {
                    // DataReceived has no case for Reset, so a received reset packet raises no
                    // event in this class.
                    return items == null ? null : items.GeneratePackets(PacketType.AttendanceTaxTable, (short)TaxTableActions.Reset);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        #endregion

        #region Data Received
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            using (new PerfMonitor())
            {
                try
                {
                    // Action codes that match no case, including Unknown and Reset, fall through
                    // the switch and do nothing.
                    switch ((TaxTableActions)pack.PacketActions)
                    {
                        case TaxTableActions.SaveRequest:
                            {
                                // The whole packet goes into the event args; this method does not
                                // deserialize the rows itself.
                                var eventArgs = new ConnectionEventArgs<WebTaxTable>(pack, connectionUniqueId, connection);
                                await OnSaveRequest.RaiseEvent(this, eventArgs, connection.cancellationToken);
                                break;
                            }
                        case TaxTableActions.SaveResponse:
                            {
                                var eventArgs = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                                await OnSaveResponse.RaiseEvent(this, eventArgs, connection.cancellationToken);
                                break;
                            }
                        case TaxTableActions.ReadRequest:
                            {
                                // Only ReadRequest is parsed here, from Args[1]. The connection id
                                // and connection are set after parsing, so they come from this
                                // receipt and not from the JSON.
                                var args = Json.FromJson<GeneralReadEventArgs>(pack.Args[1]);
                                args.ConnectionUniqueId = connectionUniqueId;
                                args.Connection = connection;
                                await OnReadRequest.RaiseEvent(this, args, connection.cancellationToken);
                                break;
                            }
                        case TaxTableActions.ReadResponse:
                            {
                                var eventArgs = new ConnectionEventArgs<WebTaxTable>(pack, connectionUniqueId, connection);
                                // Each read response raises exactly one of OnSync or
                                // OnReadResponse.
                                if (pack.IsSynced)
                                {
                                    await OnSync.RaiseEvent(this, eventArgs, connection.cancellationToken);
                                }
                                else
                                {
                                    await OnReadResponse.RaiseEvent(this, eventArgs, connection.cancellationToken);
                                }
                                break;
                            }
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation is rethrown so the caller can stop. Any other exception is
                    // logged and swallowed below, so DataReceived completes normally.
                    throw;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Enum ToString does not throw for undefined values: an action of 3 returns "3", so the
        /// catch path is rarely reached.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                return ((TaxTableActions)action).ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return string.Format("Error({0})", action);
            }
        }

        public string GetPacketActionName(short action)
        {
            try
            {
                // Uses the same fallback as above: on an exception it returns Error(n) with the
                // numeric action.
                return ((TaxTableActions)action).GetDisplay();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return string.Format("Error({0})", action);
            }
        }
        #endregion

        #region Private Class Methods
        /// <summary>
        /// Starts as an empty string, so Description is non-null before any assignment.
        /// </summary>
        private string _description = "";

        /// <summary>
        /// Holds the singleton behind TaxTableInstance, and because it is private, only this class
        /// can reach it.
        /// </summary>
        private class NestedWebTaxTable
        {
            internal static readonly WebTaxTable Instance = new WebTaxTable();
        }
        #endregion
    }



}
