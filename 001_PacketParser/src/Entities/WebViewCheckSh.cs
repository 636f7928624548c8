/*
 * Holds one cheque view record and turns such records into outgoing packets, and incoming packets
 * back into events. The static Generate methods take items, ids, a modification date or save
 * responses and build packets of type ViewCheckSh, each tagged with an action code. On an
 * instance, DataReceived reads that action code back from a received packet and raises the
 * matching async event with the connection attached. Dispose clears every subscription and marks
 * the instance, after which DataReceived refuses packets. Failures are logged through WebErrorLog;
 * most generators rethrow, but two return null instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;


namespace PacketParser.Entities
{
    public class WebViewCheckSh : Serializable<WebViewCheckSh>, IReceiver, IViewCheckSh
    {
        #region Implements IHasModified
        /// <summary>
        /// event Fired on Got request from server
        /// </summary>
        public event Func<object, ViewCheckShReadEventArgs, Task> OnReadRequest;

        /// <summary>
        /// event Fired on Got Response from server
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebViewCheckSh>, Task> OnReadResponse;

        /// <summary>
        /// event Fired on Got Save request from client
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebViewCheckSh>, Task> OnSaveRequest;

        /// <summary>
        /// event Fired on Got Save Response from server
        /// </summary>
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        /// <summary>
        /// event Fired on When Sync is finished
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebViewCheckSh>, Task> OnSync;

        #region Implementation of IRemovable
        /// <summary>
        /// Used for general Deleted event. handle client and server all three event for send and...
        /// </summary>
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeletedRequest;

        /// <summary>
        /// genereta and returs delete requests to send
        /// </summary>
        /// <param name="viewCheckSh"></param>
        /// <param name="partitionId"></param>
        /// <returns></returns>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<WebViewCheckSh> viewCheckSh, int partitionId)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    #region check input

                    // Null or empty input becomes a NullReferenceException, which the catch below
                    // logs and rethrows, so the caller gets an exception rather than an empty
                    // list.
                    if (viewCheckSh == null || !viewCheckSh.Any())
                    {
                        throw new NullReferenceException();
                    }

                    #endregion check input

                    // Whole items are sent under the universal DeleteRequest action code; the Guid
                    // overload below uses the same code for bare ids.
                    return viewCheckSh?.GeneratePackets(PacketType.ViewCheckSh, (short)PacketActionsUniversal.DeleteRequest, null, false, null, partitionId, false);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        public static List<Packet> GenerateDeleteRequest(IEnumerable<Guid> viewCheckSh, int partitionId)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    #region check input

                    // Count() walks the whole sequence to test for emptiness, where the overload
                    // above stops at the first element with Any().
                    if (viewCheckSh == null || viewCheckSh?.Count() == 0)
                    {
                        throw new NullReferenceException();
                    }

                    #endregion check input

                    return viewCheckSh?.GeneratePackets(PacketType.ViewCheckSh, (short)PacketActionsUniversal.DeleteRequest, partitionId: partitionId);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        #endregion Implementation of IRemovable
        /// <summary>
        /// Generate Read Request for viewCheckSh
        /// </summary>
        /// <param name="modified">
        /// Modified Date
        /// </param>
        /// <returns></returns>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    // Args[0] holds the action code as text and Args[1] the serialized read
                    // arguments carrying the Modified cutoff; DataReceived parses Args[1] with
                    // Json.FromJson, so this order must stay.
                    var args = new List<string>();
                    args.Add(((short)ViewCheckShActions.ReadRequest).ToString());
                    args.Add(new ViewCheckShReadEventArgs()
                    {
                        Modified = modified

                    }.ToString());
                    // A fresh Guid is generated on every call, so two read requests for the same
                    // date still differ.
                    return new Packet(PacketType.ViewCheckSh, (short)ViewCheckShActions.ReadRequest, null, args.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 300000);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }

        }

        public static List<Packet>
            GenerateReadResponse(IEnumerable<WebViewCheckSh> items, short partition, bool isSync = false)
        {
            // This check sits outside the try, so null or empty items reach the caller as an
            // unlogged NullReferenceException, while later failures inside the try are logged and
            // return null.
            if (items == null || items.Count() <= 0)
            {
                throw new NullReferenceException();
            }
            using (new JaegerMonitor())
            {
                try
                {
                    if (items == null || items?.Count() == 0)
                    {
                        throw new NullReferenceException();
                    }
                    return items
                        ?.GeneratePackets(PacketType.ViewCheckSh,
                                (short)ViewCheckShActions.ReadResponse,
                                isSync: isSync,
                                partitionId: partition);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return default;
                }
            }
        }

        public static List<Packet> GenerateSaveRequest(IEnumerable<WebViewCheckSh> ViewCheckShs, int partitionId)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    // Here even the empty-input exception is caught, logged and turned into a null
                    // result, so callers must check for null rather than catch.
                    if (ViewCheckShs == null || ViewCheckShs?.Count() == 0)
                    {
                        throw new NullReferenceException();
                    }
                    return ViewCheckShs?.GeneratePackets(PacketType.ViewCheckSh,
                        (short)ViewCheckShActions.SaveRequest,
                        partitionId: partitionId);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return default;
                }
            }
        }

        /// <summary>
        /// Call on Save Response call to send back to client
        /// </summary>
        /// <remarks>
        /// Hint use GenerateSaveResponse
        /// </remarks>
        public static List<Packet> GenerateSaveResponse(IEnumerable<PacketParser.EventArgs.SaveResponse> responses)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    #region check input

                    if (responses == null || responses?.Count() == 0)
                    {
                        throw new NullReferenceException();
                    }

                    #endregion check input
                    // Save responses are sent with partition 0 rather than a caller-supplied
                    // partition.
                    return responses?.GeneratePackets(PacketType.ViewCheckSh,
                   (short)ViewCheckShActions.SaveResponse, null, false, null, 0, false);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        #region Dispose Event

        /// <summary>
        /// Gets a value indicating whether this instance is disposed.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // IsDisposed is set before the events are cleared, so a second call returns at
                // once, and DataReceived checks the flag to reject later packets.
                if (IsDisposed)
                    return;
                IsDisposed = true;
                #region Dispose all Events

                // Assigning null to each field-like event drops all of its subscribers, so this
                // instance stops referencing their handlers.
                if (OnReadRequest != null)
                    OnReadRequest = null;

                if (OnReadResponse != null)
                    OnReadResponse = null;

                if (OnSaveRequest != null)
                    OnSaveRequest = null;

                if (OnSaveResponse != null)
                    OnSaveResponse = null;

                if (OnDeletedRequest != null)
                    OnDeletedRequest = null;

                if (OnSync != null)
                    OnSync = null;

                #endregion Dispose all Events
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion Dispose Event
        #endregion Implements IHasModified

        #region Implementation of IReceiver

        /// <summary>
        /// Gets the name of the packet action enum.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <returns></returns>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                // Casting a short to the enum does not fail; a value with no named member comes
                // back as its digits, for example 99 gives "99".
                return ((ViewCheckShActions)action).ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// Gets the name of the packet action.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <returns></returns>
        public string GetPacketActionName(short action)
        {
            try
            {
                // If GetDisplay fails, the fallback shows the raw number; action 7 gives
                // "Error(7)".
                return ((ViewCheckShActions)action).GetDisplay();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }


        /// <summary>
        /// event Fired on Got packet from remote machin
        /// </summary>
        /// <param name="pack">The pack.</param>
        /// <param name="connectionUniqueId">The connection unique id.</param>
        /// <param name="connection">The connection.</param>
        /// <returns></returns>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // This check runs before the try, so ObjectDisposedException reaches the caller
            // without being logged.
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            using (new JaegerMonitor())
            {
                try
                {
                    // A null connection is ignored silently because every branch below needs its
                    // cancellation token.
                    if (connection == null)
                    {
                        return;
                    }
                    // Cancellation is checked once before dispatch. Every catch in this method
                    // rethrows OperationCanceledException, while other exceptions are logged and
                    // swallowed.
                    connection?.cancellationToken.ThrowIfCancellationRequested();
                    // The raw action code is read as ViewCheckShActions, and each case raises at
                    // most one event.
                    switch ((ViewCheckShActions)pack.PacketActions)
                    {
                        case ViewCheckShActions.SaveRequest:

                            await Utilities.RaiseEvent(OnSaveRequest, this,
                                new ConnectionEventArgs<WebViewCheckSh>(pack, connectionUniqueId, connection), connection.cancellationToken);

                            break;
                        case ViewCheckShActions.SaveResponse:

                            await Utilities.RaiseEvent(OnSaveResponse, this,
                                new SaveResponseEventArgs(pack, connectionUniqueId, connection), connection.cancellationToken);

                            break;
                        case ViewCheckShActions.ReadRequest:
                            {
                                // The payload carries only the read arguments, so the connection
                                // id and connection are attached here before the handler sees
                                // them.
                                var m = Json.FromJson<ViewCheckShReadEventArgs>(pack.Args[1]);
                                m.ConnectionUniqueId = connectionUniqueId;
                                m.Connection = connection;
                                await Utilities.RaiseEvent(OnReadRequest, this, m, connection.cancellationToken);
                            }
                            break;
                        case ViewCheckShActions.ReadResponse:
                            ConnectionEventArgs<WebViewCheckSh> m2 = null;
                            try
                            {
                                m2 = new ConnectionEventArgs<WebViewCheckSh>(pack, connectionUniqueId, connection);

                                // Both branches get the same event args; only pack.IsSynced
                                // decides between the sync event and the ordinary read event.
                                if (pack.IsSynced)
                                {
                                    await Utilities
                                        .RaiseEvent(OnSync, this, m2, connection.cancellationToken);
                                }
                                else
                                {
                                    await Utilities
                                        .RaiseEvent(OnReadResponse, this, m2, connection.cancellationToken);
                                }
                            }
                            catch (OperationCanceledException)
                            {
                                throw;
                            }
                            catch (Exception ex)
                            {
                                WebErrorLog.ErrorLogInstance.StartLog(ex);
                            }

                            break;
                        case ViewCheckShActions.DeleteRequest:
                            if (OnDeletedRequest != null)
                            {
                                var m = new ConnectionEventArgs<Guid>(pack, connectionUniqueId, connection);
                                try
                                {
                                    await Utilities
                                        .RaiseEvent(OnDeletedRequest, this, m, connection.cancellationToken);
                                }
                                catch (OperationCanceledException) { throw; }
                                catch (Exception ex)
                                {
                                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                                }
                            }

                            break;
                        default:
                            // An unknown action throws, but the outer catch logs and swallows it,
                            // so the caller sees no error; the message holds the action code and
                            // the packet text.
                            throw new Exception($"pack.PacketActions:{pack.PacketActions}//{pack.ToString(false)}");
                    }

                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        #endregion Implementation of IReceiver
        /// <summary>
        /// 
        /// Gets or sets serial number
        /// </summary>
        /// <value>The number.</value>
        public string Number { get; set; }

        /// <summary>
        /// Gets or sets the dated the sarresid.
        /// </summary>
        /// <value>The dated the sarresid.</value>
        public string DateSarresid { get; set; }

        /// <summary>
        /// Gets or sets the name of the bank.
        /// </summary>
        /// <value>The name of the bank.</value>
        public string BankName { get; set; }

        /// <summary>
        /// Gets or sets the st.
        /// </summary>
        /// <value>The st.</value>
        public string ST { get; set; }

        /// <summary>
        /// Gets or sets the fullName of the customer.
        /// </summary>
        /// <value>The fullName of the customer.</value>
        public string CustomerFullName { get; set; }

        /// <summary>
        /// Gets or sets the pardakht date.
        /// </summary>
        /// <value>The pardakht date.</value>
        public string PardakhtDate { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public ENCheckSHStatus Status { get; set; }
        /// <summary>
        /// ChequeStatus reads and writes the same value as Status, so setting either one changes
        /// both.
        /// </summary>
        public ENCheckSHStatus ChequeStatus
        {
            get => this.Status;
            set => this.Status = value;
        }
        [Obsolete("")]
        public int IDSanad { get; set; }
        public Guid GuidSanad { get; set; }
        public bool Aval2re { get; set; }
        public DateTime DateSarresidM { get; set; }
        public string PardakhtDesc { get; set; }
        public DateTime ResetTime { get; set; }
        public Guid BankGuid { get; set; }
        public Guid? A2reMoeinGuid { get; set; }
        public Guid? A2reTafsilGuid { get; set; }
        public Guid CreditMoeinGuid { get; set; }
        public Guid? CreditTafsilGuid { get; set; }
        public bool IsEnteghali { get; set; }
        public bool SayadiRegistered { get; set; }
        /// <summary>
        /// There is no initializer, so this list stays null until it is assigned.
        /// </summary>
        public List<WebChequeShOperation> OperationList { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public decimal Price { get; set; }
        public short Version { get; set; }


        #region IHasRemote
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime? DeliveryDate { get; set; }

        public int DeliveryId { get; set; }

        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }
        /// <summary>
        /// An explicit implementation is needed because the public Status has type ENCheckSHStatus;
        /// read through IHasStatus, the value is always true.
        /// </summary>
        bool IHasStatus.Status => true;


        #endregion IHasRemote
        /// <summary>
        /// These remote-delivery members exist only to satisfy the interface, and each call throws
        /// NotSupportedException.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, System.Threading.CancellationToken token, short tryCount = 10, string tranName = "")
        {
            throw new NotSupportedException();
        }

        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            throw new NotSupportedException();
        }
        public Task<ReturnedSaveFuncInfo> ResendNotSents(string contextGuid, System.Threading.CancellationToken token, string tranName, short maxparalelTask)
        {
            throw new NotSupportedException();
        }

        public Task<ReturnedSaveFuncInfo> Send2ServerAsync(System.Threading.CancellationToken token, EnSystem system, Priority priority)
        {
            throw new NotSupportedException();
        }
    }
}
