/*
 * WebTicket is a serializable ticket record that also receives packets. The static Generate
 * methods turn tickets or save results into Packet lists of type Ticket, each tagged with a
 * TicketActions code. DataReceived does the reverse: it switches on an incoming packet's action
 * and awaits the matching event, and a ReadResponse goes to OnSync or OnReadResponse depending on
 * pack.IsSynced. Packet building and dispatch run inside a JaegerMonitor block, and caught
 * exceptions go to WebErrorLog. Handlers must be attached before packets arrive, because Dispose
 * clears every event and later calls to DataReceived throw ObjectDisposedException.
 */
using Newtonsoft.Json;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebTicket : Serializable<WebTicket>, ITicket, IHasModified, IHasStatus, IHasJustGuid, IReceiver
    {
        private const int ChunckSizeKb = 100;

        /// <summary>
        /// Handlers return Task, so DataReceived awaits them through Utilities.RaiseEvent with the
        /// connection's cancellation token rather than firing and forgetting.
        /// </summary>
        public event Func<object, EventArgs.TicketEventArgs, Task> OnReadRequest;
        public event Func<object, EventArgs.ConnectionEventArgs<WebTicket>, Task> OnReadResponse;
        public event Func<object, EventArgs.ConnectionEventArgs<WebTicket>, Task> OnSaveRequest;
        public event Func<object, EventArgs.SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, EventArgs.ConnectionEventArgs<WebTicket>, Task> OnSync;
        public event Func<object, EventArgs.ConnectionEventArgs<WebTicket>, Task> OnGetAllRequest;
        public event Func<object, EventArgs.ConnectionEventArgs<WebTicket>, Task> OnGetAllReponse;

        /// <summary>
        /// Each new instance gets a fresh Guid, which GenerateSaveRequest writes into its debug
        /// text.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        //بدهکار
        public TicketTargetEnum SourceType { get; set; }

        public string Source { get; set; }

        //بستنکار
        public TicketTargetEnum DestinationType { get; set; }

        /// <summary>
        /// Shares storage with DestinationType, so setting either one changes both.
        /// </summary>
        public TicketTargetEnum i { get => DestinationType; set => DestinationType = value; }

        public string Destination { get; set; }

        private string _deliveryMessage = "";

        public string Title { get; set; }
        public string DateSh { get; set; }

        public string Desc { get; set; }


        public Guid PartGuid { get; set; }

        public short DepId { get; set; }

        public TicketStatusEnum TicketStatus { get; set; }

        /// <summary>
        /// Shares storage with TicketStatus, so setting either one changes both.
        /// </summary>
        public TicketStatusEnum k { get => TicketStatus; set => TicketStatus = value; }

        /// <summary>
        /// The attribute does not set the property; a new instance holds the enum's default value
        /// unless something assigns it.
        /// </summary>
        [DefaultValue(ServerStatusForClient.None)]
        public ServerStatusForClient ServerStatus { get; set; }

        public DateTime? DeliveryDate { get; set; }

        public int DeliveryId { get; set; }

        /// <summary>
        /// The setter stores whatever Text.FixString returns, and the getter hands that back
        /// unchanged, so a read can differ from the value that was written.
        /// </summary>
        public string DeliveryMessage { get => _deliveryMessage; set => _deliveryMessage = Text.FixString(value); }

        private string _deliveryShortMessage = "";

        public string DeliveryShortMessage { get => _deliveryShortMessage; set => _deliveryShortMessage = Text.FixString(value); }

        private string _hostRefrenced = "";

        /// <summary>
        /// GUid for osatem side
        /// </summary>
        public string HostRefrenced { get => _hostRefrenced; set => _hostRefrenced = Text.FixString(value); }

        /// <summary>
        /// Personel nn
        /// </summary>
        public string SecondSide { get; set; }

        /// <summary>
        /// Section for Personel Nn
        /// </summary>
        public string DescSecondSide { get; set; }

        /// <summary>
        /// Status: true/false
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        /// <summary>
        /// Set to local time when the instance is constructed.
        /// </summary>
        public DateTime DateM { get; set; } = DateTime.Now;

        public string LastConversation { get; set; }

        /// <summary>
        /// Has no initializer, so it stays default(DateTime) until assigned.
        /// </summary>
        public DateTime Modified { get; set; }


        #region Generate
        /// <summary>
        /// Args[0] holds the action code as text and Args[1] holds the TicketEventArgs text;
        /// DataReceived later parses Args[1] with Json.FromJson, so the two sides must keep this
        /// order. The lifespan limit works out to 60000 * 5 = 300000.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    var args = new List<string>();
                    args.Add(((short)TicketActions.ReadRequest).ToString());
                    args.Add(new EventArgs.TicketEventArgs() { Modified = modified }.ToString());
                    return new Packet(PacketType.Ticket, (short)TicketActions.ReadRequest, args: args.ToArray(), lifespanLimit: 60000 * 5);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    throw;
                }
            }
        }

        public static List<Packet> GenerateReadResponse(IEnumerable<WebTicket> items, int partitionId, bool isSync)
        {
            // A null or empty sequence throws before the monitor starts, so this failure is not
            // logged. Count() enumerates the sequence one extra time.
            if (items == null || items.Count() <= 0)
                throw new NullReferenceException();

            using (new JaegerMonitor())
            {
                try
                {
                    // Unlike the other generators, a failure here is logged and then returns null
                    // instead of rethrowing, so callers must check for null.
                    return Utilities.GeneratePackets(items, type: PacketType.Ticket, action: (short)TicketActions.ReadResponse, partitionId: partitionId, loging: true, isSync: isSync);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }

        public static List<Packet> GenerateSaveRequest(IEnumerable<WebTicket> items, int partitionId)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    // Here the empty check sits inside the try, so a null or empty input is logged
                    // and then rethrown.
                    if (items == null || items.Count() <= 0)
                        throw new NullReferenceException();

                    // Builds entries such as "<guid>/<title>" for each ticket and passes them to
                    // GenerateDebugDescription along with 5.
                    string debug = Utilities.GenerateDebugDescription(items.Select(p => string.Format("{0}/{1}", p.Guid, p.Title)), 5);

                    return Utilities.GeneratePackets(items, type: PacketType.Ticket, action: (short)TicketActions.SaveRequest, partitionId: partitionId, loging: true, debugDescription: debug);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    throw;
                }
            }
        }

        public static List<Packet> GenerateSaveResponse(IEnumerable<EventArgs.SaveResponse> responses)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    // A null responses sequence makes Select throw, and the catch logs and
                    // rethrows that. Each entry reads like
                    // "Guid:<guid>/Success:<status>/<message>".
                    string debug = Utilities.GenerateDebugDescription(responses.Select(p => string.Format("Guid:{0}/Success:{1}/{2}", p.Guid, p.SaveResultStatus, p.Message)), 5);

                    // No partition id is passed here, and logging is turned off for save
                    // responses.
                    return Utilities.GeneratePackets(responses, type: PacketType.Ticket,
                        action: (short)TicketActions.SaveResponse, loging: false, debugDescription: debug);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    throw;
                }
            }
        }

        public static List<Packet> GenerateReset(IEnumerable<WebTicket> items)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    // A null input returns null rather than throwing, while an empty sequence
                    // still goes to GeneratePackets.
                    return items != null ? Utilities.GeneratePackets(items, type: PacketType.Ticket, action: (short)TicketActions.Reset) : null;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    throw;
                }
            }
        }
        #endregion

        public string GetPacketActionEnumName(short action)
        {
            try
            {
                // Casting a short to an enum does not check whether a member is defined. An
                // unnamed value such as 99 produces the text "99" rather than a member name.
                TicketActions comp = (TicketActions)action;
                return comp.ToString();
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e);
                return string.Format("Error({0})", action);
            }
        }

        public string GetPacketActionName(short action)
        {
            try
            {
                // If GetDisplay fails, the error is logged and the text "Error(<action>)" is
                // returned instead.
                return ((TicketActions)action).GetDisplay();
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e);
                return string.Format("Error({0})", action);
            }
        }

        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // Checked before any work is done, so a disposed receiver rejects packets instead of
            // raising events on handlers that have been cleared.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (new JaegerMonitor())
            {
                try
                {
                    // An action with no case here is ignored without any log entry.
                    switch ((TicketActions)pack.PacketActions)
                    {
                        case TicketActions.SaveRequest:
                            {
                                var e = new EventArgs.ConnectionEventArgs<WebTicket>(pack, connectionUniqueId, connection);
                                await Utilities.RaiseEvent(OnSaveRequest, this, e, connection.cancellationToken);
                            }
                            break;
                        case TicketActions.SaveResponse:
                            {
                                var e = new EventArgs.SaveResponseEventArgs(pack, connectionUniqueId, connection);
                                await Utilities.RaiseEvent(OnSaveResponse, this, e, connection.cancellationToken);
                            }
                            break;
                        case TicketActions.ReadRequest:
                            {
                                // The event args are rebuilt from the JSON that
                                // GenerateReadRequest put in Args[1]. The connection details are
                                // not part of that JSON, so they are filled in afterwards.
                                var e = Json.FromJson<EventArgs.TicketEventArgs>(pack.Args[1]);
                                e.ConnectionUniqueId = connectionUniqueId;
                                e.Connection = connection;
                                await Utilities.RaiseEvent(OnReadRequest, this, e, connection.cancellationToken);
                            }
                            break;
                        case TicketActions.ReadResponse:
                            // Created before the branch so that both paths share it. Only one
                            // event is raised: OnSync when IsSynced is set, OnReadResponse
                            // otherwise.
                            var et = new EventArgs.ConnectionEventArgs<WebTicket>(pack, connectionUniqueId, connection);
                            {
                                if (pack.IsSynced)
                                {
                                    await Utilities.RaiseEvent(OnSync, this, et, connection.cancellationToken);
                                    
                                }
                                else
                                    await Utilities.RaiseEvent(OnReadResponse, this, et, connection.cancellationToken);
                            }
                            break;
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation is rethrown so that callers can stop the connection; every
                    // other exception that reaches this method is logged and not rethrown.
                    throw;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }


        /// <summary>
        /// Kept out of the XML and JSON output, so the disposed flag is not part of the serialized
        /// form.
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Calling Dispose again does nothing. The flag is set before the events are cleared so
        /// that DataReceived stops accepting packets, and clearing the events releases the
        /// references this instance holds to its handlers.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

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

                if (OnGetAllRequest != null)
                    OnGetAllRequest = null;

                if (OnGetAllReponse != null)
                    OnGetAllReponse = null;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
    }
}
