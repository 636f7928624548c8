/*
 * Carries account records between client and server as packets and dispatches the packets it
 * receives. The static Generate methods turn accounts, save responses, Guids or a modified date
 * into Packet objects tagged PacketType.Account and an AccountActions code. On the receiving side,
 * DataReceived reads the action code of an incoming packet and raises the matching async event,
 * passing the packet, the connection id and the connection's cancellation token. Dispose sets
 * IsDisposed and clears all five events, after which DataReceived throws ObjectDisposedException.
 * Each generator runs inside a JaegerMonitor using block and logs its failures through Serilog.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting.Coding;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using PacketParser.EventArgs;
using System.Threading.Tasks;
using Serilog;

namespace PacketParser.Entities
{
    public class WebAccount : IAccount
    {
        #region Packet_Events
        /// <summary>
        /// Handlers return Task, and DataReceived awaits them one at a time through
        /// Utilities.RaiseEvent; Dispose sets all five events to null.
        /// </summary>
        public event Func<object, HesabMoeinReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebAccount>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebAccount>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebAccount>, Task> OnSync;
        #endregion

        //بین فرم هاو حساب های کلاینت مختلف و هزاران دیتا فانکشن های در مورد حساب از این گایدی استفاده می کنن
        public Guid Guid { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }

        public Guid MoeinGuid { get; set; }
        public Guid TafsilGuid { get; set; }

        public decimal Account { get; set; }
        public bool Status { get; set; }
        public DateTime Modified { get; set; }
        public List<byte> GardeshHesab { get; set; }
        /// <summary>
        /// This flag is excluded from XML and Newtonsoft JSON serialization. Because the setter is
        /// private, only Dispose sets it, and it never goes back to false.
        /// </summary>
        [XmlIgnore, Newtonsoft.Json.JsonIgnore]
        public bool IsDisposed { get; private set; }

        #region Packet_GeneratePacket
        /// <summary>
        /// For Save To Client
        /// </summary>
        /// <param name="webAccount"></param>
        /// <param name="partitionId"></param>
        /// <returns></returns>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebAccount> webAccount, int partitionId)
        {
            // Turns the accounts into save-request packets through GeneratePackets, tagged with
            // partitionId. Null or empty input throws NullReferenceException, which is logged and
            // rethrown, so callers must pass at least one account.
            using (_ = new JaegerMonitor())
            {
                try
                {
                    if (webAccount == null || !webAccount.Any())
                    {
                        throw new NullReferenceException();
                    }

                    return webAccount?.GeneratePackets(PacketType.Account, (short)AccountActions.SaveRequest,
                        partitionId: partitionId);
                }
                catch (Exception e)
                {
                    Log.Error(e, "");
                    throw;
                }
            }
        }
        /// <summary>
        /// For Save Response To Server
        /// </summary>
        /// <param name="responses"></param>
        /// <returns></returns>
        public static List<Packet> GenerateSaveResponse(
            IEnumerable<SaveResponse> responses)
        {
            // Needs at least one response; otherwise the NullReferenceException is logged and
            // rethrown. Each response is rendered as
            // Guid:{Guid}/Success:{SaveResultStatus}/{Message}, and GenerateDebugDescription
            // combines these strings into the packets' debug description. Unlike the save request,
            // no partition id is passed here.
            using (_ = new JaegerMonitor())
            {
                try
                {
                    if (responses == null || responses.Count() <= 0)
                    {
                        throw new NullReferenceException();
                    }

                    var data = responses.Select(p => $"Guid:{p.Guid}/" +
                                                     $"Success:{p.SaveResultStatus}/" +
                                                     $"{p.Message}").GenerateDebugDescription();
                    return responses?.GeneratePackets(
                        PacketType.Account, (short)AccountActions.SaveResponse,
                        debugDescription: data);
                }
                catch (Exception e)
                {
                    Log.Error(e, "");
                    throw;
                }
            }
        }
        /// <summary>
        /// For Request To Server
        /// </summary>
        /// <param name="modified"></param>
        /// <returns></returns>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            // Returns a single Packet with a new Guid rather than a list, and errors are logged
            // and rethrown. Args[0] holds the action code as text and Args[1] holds the
            // HesabMoeinReadEventArgs string. DataReceived reads Args[1] back with FromJson, so
            // this order must stay and ToString must produce text that FromJson can parse.
            using (_ = new JaegerMonitor())
            {
                try
                {
                    var Args = new List<string>();
                    var action = (short)AccountActions.ReadRequest;

                    Args.Add(action.ToString());
                    var args = new HesabMoeinReadEventArgs
                    {
                        Modified = modified
                    };
                    Args.Add(args.ToString());
                    return new Packet(
                    PacketType.Account,
                    action,
                    null,
                    Args.ToArray(),
                    0,
                    1,
                    Guid.NewGuid(),
                    false,
                    0,
                    "",
                    300000);
                }
                catch (Exception e)
                {
                    Log.Error(e, "");
                    throw;
                }
            }
        }
        /// <summary>
        /// For Read Response To Client
        /// </summary>
        /// <param name="accounts"></param>
        /// <param name="isSync"></param>
        /// <param name="partitionId"></param>
        /// <returns></returns>
        public static List<Packet> GenerateReadResponse(
            IEnumerable<WebAccount> accounts,
            bool isSync, int partitionId)
        {
            // Null or empty input is checked before the try, so this NullReferenceException
            // reaches the caller without being logged. A failure inside the try is logged and
            // returns null instead. isSync is passed on to GeneratePackets; on the receiving side,
            // DataReceived branches on pack.IsSynced.
            if (accounts == null || accounts?.Count() <= 0)
            {
                throw new NullReferenceException();
            }
            using (_ = new JaegerMonitor())
            {
                try
                {
                    if (accounts == null || accounts.Count() <= 0)
                    {
                        throw new NullReferenceException();
                    }

                    return accounts?.GeneratePackets(
                        PacketType.Account, (short)AccountActions.ReadResponse,
                        isSync: isSync, partitionId: partitionId);
                }
                catch (Exception e)
                {
                    Log.Error(e, "");
                    return null;
                }
            }
        }
        /// <summary>
        /// For Request To Delete To Server Or Client
        /// </summary>
        /// <param name="accounts"></param>
        /// <returns></returns>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<Guid> accounts)
        {
            // Builds delete packets from Guids alone rather than whole accounts, and the remaining
            // GeneratePackets arguments are positional literals. Null or empty input, like any
            // other failure here, is logged and returns null instead of throwing.
            using (_ = new JaegerMonitor())
            {
                try
                {
                    if (accounts == null || accounts.Count() <= 0)
                    {
                        throw new NullReferenceException();
                    }

                    return accounts?.GeneratePackets(PacketType.Account,
                        (short)AccountActions.DeleteRequest, null, false, null, 0, true);
                }
                catch (Exception e)
                {
                    Log.Error(e, "");
                    return null;
                }
            }
        }
        #endregion
        /// <summary>
        /// Both methods cast the raw short to AccountActions. The first returns the member name, so
        /// (short)AccountActions.SaveRequest gives "SaveRequest", or the number as text if no
        /// member matches. The second returns the text from GetDisplay.
        /// </summary>
        public string GetPacketActionEnumName(short action) => ((AccountActions)action).ToString();
        public string GetPacketActionName(short action) => ((AccountActions)action).GetDisplay();
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            // This check comes first, so a packet arriving after Dispose throws to the caller
            // instead of being silently ignored.
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }

            using (_ = new JaegerMonitor())
            {
                try
                {
                    // Action codes without a case fall through the switch and are ignored, and
                    // each case does nothing when no handler is attached.
                    switch ((AccountActions)pack.PacketActions)
                    {
                        #region SaveRequest
                        case AccountActions.SaveRequest:
                            {
                                if (OnSaveRequest != null)
                                {
                                    var args = new ConnectionEventArgs<WebAccount>(pack, ConnectionUniqueId, connection);
                                    await Utilities.RaiseEvent(OnSaveRequest, this, args, connection.cancellationToken);
                                }
                                break;

                            }
                        #endregion
                        #region SaveResponse
                        case AccountActions.SaveResponse:
                            if (OnSaveResponse != null)
                            {
                                var args = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
                                await Utilities.RaiseEvent(OnSaveResponse, this, args, connection.cancellationToken);
                            }
                            break;
                        #endregion
                        #region ReadRequest
                        case AccountActions.ReadRequest:
                            if (OnReadRequest != null)
                            {
                                // Unlike the other cases, the args are rebuilt from the JSON that
                                // GenerateReadRequest put in Args[1], so the requested Modified
                                // date arrives with them. ConnectionUniqueId and Connection are
                                // then set from this call's parameters.
                                var args = pack.Args[1].FromJson<HesabMoeinReadEventArgs>();
                                args.ConnectionUniqueId = ConnectionUniqueId;
                                args.Connection = connection;
                                await Utilities.RaiseEvent(OnReadRequest, this, args, connection.cancellationToken);
                            }
                            break;
                        #endregion
                        #region ReadResponse
                        case AccountActions.ReadResponse:
                            // For synced packets, OnSync is raised when attached and
                            // OnReadResponse is the fallback. Unsynced packets raise only
                            // OnReadResponse, so a subscriber that handles only OnSync never sees
                            // them.
                            if (OnReadResponse != null || OnSync != null)
                            {
                                var args = new ConnectionEventArgs<WebAccount>(pack, ConnectionUniqueId, connection);

                                if (pack.IsSynced)
                                {
                                    if (OnSync != null)
                                    {
                                        await Utilities.RaiseEvent(OnSync, this, args, connection.cancellationToken);
                                    }
                                    else
                                    {
                                        if (OnReadResponse != null)
                                        {
                                            await Utilities.RaiseEvent(OnReadResponse, this, args, connection.cancellationToken);
                                        }
                                    }
                                }
                                else if (OnReadResponse != null)
                                {
                                    await Utilities.RaiseEvent(OnReadResponse, this, args, connection.cancellationToken);
                                }
                            }
                            break;
                        #endregion
                    }
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception e)
                {
                    Log.Error(e, "");
                }
            }
        }
        public void Dispose()
        {
            try
            {
                // A repeated call returns here, so Dispose can safely run more than once; errors
                // while clearing are logged, never thrown.
                if (IsDisposed == true)
                {
                    return;
                }

                // The flag is set before the handlers are cleared, so a DataReceived call that
                // starts afterwards throws instead of finding no handlers.
                IsDisposed = true;

                #region Delete_Events
                OnReadRequest = null;

                OnReadResponse = null;

                OnSaveRequest = null;

                OnSaveResponse = null;

                OnSync = null;
                #endregion
            }
            catch (Exception e)
            {
                Log.Error(e, "");
            }
        }
    }
}
