/*
 * WebCusTitle holds one title record (Name, Id, Status, Guid, Modified and delivery fields) and
 * also acts as the packet handler for PacketType.CustomerTitle. The static Generate methods turn
 * records, save responses or a modified date into Packets tagged with a CusTitleActions value.
 * DataReceived does the reverse: it switches on the packet's action and raises the matching async
 * event, passing along the connection's cancellation token. Dispose marks the instance disposed
 * and drops all subscribers, and any later DataReceived call throws.
 */
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebCusTitle : Serializable<WebCusTitle>, ICusTitle
    {
        const int ChunckSizeKB = 100;
        public string Name { get; set; } = "";
        public Int16 Id { get; set; }

        /// <summary>
        /// Raised for ReadRequest packets, with arguments deserialized from the packet's second
        /// argument rather than wrapped around the whole packet.
        /// </summary>
        public event Func<object, CusTitleReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebCusTitle>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebCusTitle>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        /// <summary>
        /// Raised in place of OnReadResponse when an incoming ReadResponse packet has IsSynced set.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebCusTitle>, Task> OnSync;
        [System.ComponentModel.DefaultValue(true)]
        public bool Status { get; set; } = true;
        public Guid Guid { get; set; } = Guid.NewGuid();
        public DateTime Modified { get; set; }

        /// <summary>
        /// Kept out of both XML and JSON so that a record's disposed state is not written when
        /// records are serialized into packets.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool IsDisposed { get; private set; }

        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }
        public WebCusTitle()
        {

        }
        /// <summary>
        /// Casting a short to the enum never throws, so the catch only handles failures in the
        /// display lookup. In that case it logs and returns, for example, "Error(7)" for action 7.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return ((CusTitleActions)action).GetDisplay();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }
        /// <summary>
        /// For a value with no enum member, ToString returns the digits, so 42 gives "42" and no
        /// exception is thrown.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                var title = (CusTitleActions)action;
                return title.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }
        /// <summary>
        /// Argument 0 is the action code as text and argument 1 is the read arguments as a string.
        /// DataReceived parses argument 1 with FromJson, so CusTitleReadEventArgs.ToString must
        /// stay readable by that parser.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using var j = new JaegerMonitor();
            try
            {
                var args = new List<string> { ((short)CusTitleActions.ReadRequest).ToString() };
                args.Add(new CusTitleReadEventArgs()
                {
                    Modified = modified
                }.ToString());
                return new Packet(PacketType.CustomerTitle, (short)CusTitleActions.ReadRequest
                    , null, args.ToArray(), 0, 1, Guid.NewGuid());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        /// <summary>
        /// The null or empty check before the try throws NullReferenceException straight to the
        /// caller. Failures inside the try are logged and return null, whereas the other Generate
        /// methods rethrow.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebCusTitle> items, bool isSync)
        {
            if (items == null || items.Count() <= 0) throw new NullReferenceException();
            using var j = new JaegerMonitor();
            try
            {
                if (items == null || items.Count() <= 0) throw new NullReferenceException();
                // isSync is forwarded to GeneratePackets. On receipt, DataReceived routes
                // ReadResponse packets flagged IsSynced to OnSync.
                return items?.GeneratePackets(PacketType.CustomerTitle, (short)CusTitleActions.ReadResponse, null, isSync: isSync);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        /// <summary>
        /// Empty or null input throws after being logged. The debug description joins each record
        /// as Guid/Name, and partitionId is passed through to GeneratePackets unchanged.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebCusTitle> titles,int partitionId=0)
        {
            using var j = new JaegerMonitor();
            try
            {
                if (titles == null || !titles.Any()) throw new NullReferenceException();
                var desc = titles.Select(p => $"{p.Guid}/{p.Name}").GenerateDebugDescription();
                return titles?.GeneratePackets(PacketType.CustomerTitle, (short)CusTitleActions.SaveRequest, null, false, null, partitionId, false, desc);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }

        }
        /// <summary>
        /// The description lists each response as Guid, SaveResultStatus and Message. The partition
        /// is fixed at 0 here, unlike GenerateSaveRequest.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using var j = new JaegerMonitor();
            try
            {
                if (responses == null || responses.Count() <= 0) throw new NullReferenceException();
                var desc = responses.Select(p => $"Guid:{p.Guid}/Success:{p.SaveResultStatus}/{p.Message}").GenerateDebugDescription();
                return responses?.GeneratePackets(PacketType.CustomerTitle, (short)CusTitleActions.SaveResponse, null, false, null, 0, false, desc);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        /// <summary>
        /// There is no empty check here. A null collection returns null through the ?. operator
        /// instead of throwing, so callers must handle a null list.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebCusTitle> titles)
        {
            using var j = new JaegerMonitor();
            try
            {
                return titles?.GeneratePackets(PacketType.CustomerTitle, (short)CusTitleActions.Reset, null);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        /// <summary>
        /// Actions not listed in the switch, Reset included, are ignored and raise no event.
        /// OperationCanceledException is rethrown so that cancellation reaches the caller. Any
        /// other error, including one thrown by a handler, is logged and not rethrown.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using var j = new JaegerMonitor();
            try
            {
                switch ((CusTitleActions)pack.PacketActions)
                {
                    case CusTitleActions.SaveRequest:
                        {
                            var args = new ConnectionEventArgs<WebCusTitle>(pack, ConnectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveRequest, this, args, connection.cancellationToken).ConfigureAwait(false);
                            break;
                        }
                    case CusTitleActions.SaveResponse:
                        {
                            var args = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveResponse, this, args, connection.cancellationToken).ConfigureAwait(false);
                            break;
                        }
                    case CusTitleActions.ReadResponse:
                        {
                            var args = new ConnectionEventArgs<WebCusTitle>(pack,
                                ConnectionUniqueId, connection);
                            // The same ReadResponse action serves both plain reads and syncs; only
                            // the packet's IsSynced flag decides which event fires.
                            if (pack.IsSynced)
                                await Utilities.RaiseEvent(OnSync, this, args, connection.cancellationToken).ConfigureAwait(false);
                            else
                                await Utilities.RaiseEvent(OnReadResponse, this, args, connection.cancellationToken).ConfigureAwait(false);
                            break;
                        }
                    case CusTitleActions.ReadRequest:
                        {
                            // Args[1] is the JSON written by GenerateReadRequest. The connection
                            // id and connection come from this call's parameters and are set after
                            // parsing.
                            var args = pack.Args[1].FromJson<CusTitleReadEventArgs>();
                            args.ConnectionUniqueId = ConnectionUniqueId;
                            args.Connection = connection;
                            await Utilities.RaiseEvent(OnReadRequest, this, args, connection.cancellationToken).ConfigureAwait(false);
                            break;
                        }
                    }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Repeated calls return early after the first. Setting the events to null releases
        /// subscriber references, and the IsDisposed flag set first makes later DataReceived calls
        /// throw ObjectDisposedException.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                IsDisposed = true;
                if (OnReadRequest != null) OnReadRequest = null;
                if (OnReadResponse != null) OnReadResponse = null;
                if (OnSaveRequest != null) OnSaveRequest = null;
                if (OnSaveResponse != null) OnSaveResponse = null;
                if (OnSync != null) OnSync = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }


    }
}
