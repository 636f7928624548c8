/*
 * Builds outgoing notification packets and routes incoming ones to event subscribers. The static
 * Generate methods turn a timestamp, notification items or save responses into Packet objects
 * marked with PacketType.Notification and a NotificationActions code. DataReceived does the
 * reverse: it reads the action code of a received packet and raises the matching event with the
 * connection details, so handlers can process saves, reads and syncs. Every operation runs inside
 * a JaegerMonitor scope and logs failures through WebErrorLog; the Generate methods rethrow, while
 * DataReceived and the name lookups return normally.
 */
using PacketParser.EventArgs;
using PacketParser.Entities.Interfaces;
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebNotification : Serializable<WebNotification>, INotification, IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IReceiver
    {
        private const int ChunckSizeKB = 100;
        /// <summary>
        /// PK
        /// </summary>
        public Guid Id { get; set; }
        public short? UserId { get; set; }
        /// <summary>
        /// Null For broadcast
        /// </summary>
        public int? AppId { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public short Action { get; set; }
        public string Param1 { get; set; }
        public string Param2 { get; set; }
        public DateTime DateM { get; set; }
        /// <summary>
        /// Computed from DateM on every read through Calendar.MiladiToCalture; it has no setter, so
        /// it is never stored separately from DateM.
        /// </summary>
        public string DateSh { get { return Calendar.MiladiToCalture(DateM); } }
        public short DepId { get; set; }
        public DateTime Modified { get; set; }
        public Guid Guid { get; set; }
        /// <summary>
        /// The attribute only tells serializers and designers what the default is; the initializer
        /// on the next line is what actually sets true on construction.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        /// <summary>
        /// Each event is a Func returning Task, so handlers can be asynchronous; DataReceived
        /// passes them to Utilities.RaiseEvent together with the connection's cancellation token
        /// and 60.
        /// </summary>
        public event Func<object, NotificationReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebNotification>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebNotification>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        /// <summary>
        /// Event run when we got sync from client
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebNotification>, Task> OnSync;
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (new JaegerMonitor(nameof(GenerateReadRequest)))
            {
                try
                {
                    // Args[0] holds the action number as text (ReadRequest is 5, so "5"), and
                    // Args[1] holds the NotificationReadEventArgs text that DataReceived parses
                    // with FromJson, so this order must not change.
                    var args = new List<string>();
                    args.Add(((int)NotificationActions.ReadRequest).ToString());
                    args.Add(new NotificationReadEventArgs() { Modified = modified }.ToString());
                    return new Packet(PacketType.Notification, (short)NotificationActions.ReadRequest, null, args.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 300000);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    throw;
                }
            }
        }
        public static List<Packet> GenerateReadResponse(IEnumerable<WebNotification> items, bool isSync = false)
        {
            // Null or empty input throws before the monitor scope starts, so callers must pass at
            // least one item; Count() enumerates the sequence once before GeneratePackets does
            // again.
            if (items == null || items.Count() <= 0)
                throw new NullReferenceException();
            using (new JaegerMonitor(nameof(GenerateReadResponse)))
            {
                try
                {
                    // isSync is forwarded to GeneratePackets; on the receiving side, the
                    // ReadResponse branch of DataReceived chooses between OnSync and
                    // OnReadResponse by the packet's IsSynced flag.
                    return items?.GeneratePackets(PacketType.Notification, (short)NotificationActions.ReadResponse, null, isSync, null, 0, true, "");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    throw;
                }
            }
        }
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebNotification> notifications)
        {
            using (new JaegerMonitor(nameof(GenerateSaveRequest)))
            {
                try
                {
                    // Unlike GenerateReadResponse, null input returns null instead of throwing,
                    // and an empty sequence is passed on to GeneratePackets.
                    return notifications?.GeneratePackets(PacketType.Notification, (short)NotificationActions.SaveRequest, null, debugDescription: "");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    throw;
                }
            }
        }
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (new JaegerMonitor(nameof(GenerateSaveResponse)))
            {
                try
                {
                    return responses?.GeneratePackets(PacketType.Notification, (short)NotificationActions.SaveResponse, null, debugDescription: "");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    throw;
                }
            }
        }
        /// <summary>
        /// Casting a short to the enum does not throw, so an undefined code such as 3 comes back
        /// from ToString as "3" rather than as the Error text.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                var ac = (NotificationActions)action;
                return ac.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex, "");
                return $"Error({action})";
            }
        }
        public string GetPacketActionName(short action)
        {
            try
            {
                return ((NotificationActions)action).GetDisplay();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex, "");
                return $"Error({action})";
            }
        }
        /// <summary>
        /// Notification Actions
        /// </summary>
        [ShowOnDocument]
        public enum NotificationActions : short
        {
            /// <summary>
            /// Codes 3 and 4 are unused; the read pairs start at 5 and count up, giving
            /// ReadResponse 6, ReadActionRequest 7, ReadActionResponse 8, ReadStatusRequest 9 and
            /// ReadStatusResponse 10. These numbers are what packets carry, so changing one changes
            /// the protocol.
            /// </summary>
            SaveRequest = 1,
            SaveResponse = 2,

            ReadRequest = 5,
            ReadResponse = ReadRequest + 1,

            ReadActionRequest = ReadResponse + 1,
            ReadActionResponse = ReadActionRequest + 1,

            ReadStatusRequest = ReadActionResponse + 1,
            ReadStatusResponse = ReadStatusRequest + 1
        }
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            using (new JaegerMonitor(nameof(DataReceived)))
                try
                {
                    // Only four codes have a case here; ReadAction, ReadStatus and unknown codes
                    // match nothing and are ignored without logging.
                    switch ((NotificationActions)pack.PacketActions)
                    {
                        case NotificationActions.SaveRequest:
                            {
                                await Utilities.RaiseEvent(OnSaveRequest, this, new ConnectionEventArgs<WebNotification>(pack, ConnectionUniqueId, connection), connection.cancellationToken, 60);
                                break;
                            }
                        case NotificationActions.SaveResponse:
                            {
                                await Utilities.RaiseEvent(OnSaveResponse, this, new SaveResponseEventArgs(pack, ConnectionUniqueId, connection), connection.cancellationToken, 60);
                                break;
                            }
                        case NotificationActions.ReadRequest:
                            {
                                // Depends on the argument layout built by GenerateReadRequest; a
                                // packet with fewer than two args throws here and ends in the
                                // catch below. Connection details are not part of the serialized
                                // text, so they are set after parsing.
                                var readArgs = pack.Args[1].FromJson<NotificationReadEventArgs>();
                                readArgs.ConnectionUniqueId = ConnectionUniqueId;
                                readArgs.Connection = connection;
                                await Utilities.RaiseEvent(OnReadRequest, this, readArgs, connection.cancellationToken, 60);
                                break;
                            }
                        case NotificationActions.ReadResponse:
                            {
                                var args = new ConnectionEventArgs<WebNotification>(pack, ConnectionUniqueId, connection);
                                // Only a true flag raises OnSync; any other value sends the packet
                                // to OnReadResponse.
                                if (pack.IsSynced == true)
                                    await Utilities.RaiseEvent(OnSync, this, args, connection.cancellationToken, 60);
                                else
                                    await Utilities.RaiseEvent(OnReadResponse, this, args, connection.cancellationToken, 60);
                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                    // Handler and parsing failures are logged and not rethrown, so the caller of
                    // DataReceived never sees them.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                }
        }
    }
}
