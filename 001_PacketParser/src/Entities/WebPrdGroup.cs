/*
 * A product-group record that also acts as the packet handler for its own traffic. The static
 * Generate methods turn groups, GUIDs, save results or a modified timestamp into ProductGroup
 * packets, each tagged with a PrdGroupActions value. DataReceived reads that action from an
 * incoming packet, builds connection-bound event args and awaits the matching event. Dispose marks
 * the instance as disposed and drops every subscriber, after which DataReceived throws. String
 * properties store the raw value and pass it through Text.FixString on each read, while null stays
 * null.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using PacketParser.Settings.Accounting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebPrdGroup : Serializable<WebPrdGroup>, IPrdGroup
    {
        private const int ChunckSizeKB = 100;
        /// <summary>
        /// Each event is awaited through Utilities.RaiseEvent from DataReceived with the
        /// connection's cancellation token, and Dispose sets each one back to null.
        /// </summary>
        public event Func<object, PrdGroupReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebPrdGroup>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebPrdGroup>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebPrdGroup>, Task> OnSync;
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeleteRequest;

        #region Serializable
        public short Id { get; set; }
        public short ParentId { get; set; }
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        private string _name;
        /// <summary>
        /// FixString runs on every read, not on assignment, so the stored field keeps exactly what
        /// was set. The same pattern applies to every backing-field string property below.
        /// </summary>
        public string Name { get => _name == null ? null : Text.FixString(_name); set => _name = value; }
        private string _description;
        public string Description { get => _description == null ? null : Text.FixString(_description); set => _description = value; }
        public int Level { get; set; }
        /// <summary>
        /// Parsed from TechInfoData on each access, with no caching, so repeated reads parse again.
        /// A parse failure is logged and yields null instead of throwing. JsonIgnore keeps it out
        /// of JSON, so TechInfoData is the form that travels.
        /// </summary>
        [JsonIgnore()]
        public PrdGroupTechnicalInformations TechInfo
        {
            get
            {
                using (var jm = new JaegerMonitor())
                {
                    try { return PrdGroupTechnicalInformations.FromString(TechInfoData); }
                    catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
                }
            }
        }
        private string _techInfoData;
        public string TechInfoData { get => _techInfoData == null ? null : Text.FixString(_techInfoData); set => _techInfoData = value; }
        public Guid Guid { get; set; }
        private string _pic;
        public string Pic { get => _pic == null ? null : Text.FixString(_pic); set => _pic = value; }
        private string _htmlQuick;
        public string HtmlQuick { get => _htmlQuick == null ? null : Text.FixString(_htmlQuick); set => _htmlQuick = value; }
        private string _htmlFull;
        public string HtmlFull { get => _htmlFull == null ? null : Text.FixString(_htmlFull); set => _htmlFull = value; }
        [DefaultValue(0)]
        public long Code { get; set; }
        public long FullCode { get; set; }
        public bool Special { get; set; }
        public DateTime Modified { get; set; }
        public Guid? ParentGuid { get; set; }
        public DateTime ResetTime { get; set; }
        /// <summary>
        /// Kept out of both XML and JSON so the flag is not carried between copies. Only Dispose
        /// sets it.
        /// </summary>
        [XmlIgnore()]
        [JsonIgnore()]
        public bool IsDisposed { get; private set; }
        #endregion

        public ServerStatusForClient ServerStatus { get; set; }
        public string Slug { get; set; }

        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        private string _deliveryMessage;
        public string DeliveryMessage { get => _deliveryMessage == null ? null : Text.FixString(_deliveryMessage); set => _deliveryMessage = value; }
        private string _deliveryShortMessage;
        public string DeliveryShortMessage { get => _deliveryShortMessage == null ? null : Text.FixString(_deliveryShortMessage); set => _deliveryShortMessage = value; }
        private string _hostRefrenced;
        public string HostRefrenced { get => _hostRefrenced == null ? null : Text.FixString(_hostRefrenced); set => _hostRefrenced = value; }

        /// <summary>
        /// The packet carries two args in a fixed order: index 0 is the SpecificSynced server type
        /// as a numeric string, and index 1 is PrdGroupReadEventArgs serialized with the modified
        /// cutoff. DataReceived's ReadRequest branch reads Args[1], so the order must not change.
        /// Any failure is logged and null is returned.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (var jm = new JaegerMonitor())
            {
                try
                {
                    var lst = new List<string>();
                    lst.Add(((short)PrdGroupForServerType.SpecificSynced).ToString());
                    lst.Add(new PrdGroupReadEventArgs() { Modified = modified }.ToString());
                    return new Packet(PacketType.ProductGroup, (short)PrdGroupActions.ReadRequest, null, lst.ToArray(), 0);
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
            }
        }
        /// <summary>
        /// The null or empty check sits before the try, so an empty list throws
        /// NullReferenceException to the caller rather than returning null. isSync is forwarded to
        /// GeneratePackets, and on receipt DataReceived sends ReadResponse packets to OnSync or
        /// OnReadResponse according to pack.IsSynced.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<IPrdGroup> items, bool isSync = false)
        {
            if (items == null || items.Count() <= 0) { throw new NullReferenceException(); }
            using (var jm = new JaegerMonitor())
            {
                try
                {
                    if (items == null || (items != null && items.Count() == 0)) { throw new NullReferenceException(); }
                    return items?.GeneratePackets(PacketType.ProductGroup, (short)PrdGroupActions.ReadResponse, null, isSync);
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
            }
        }
        /// <summary>
        /// As above, the empty check runs outside the try, so a null or empty GUID list reaches the
        /// caller as an exception. Failures inside GeneratePackets are logged and give null.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<Guid> groups)
        {
            if (groups == null || !groups.Any())
            {
                throw new NullReferenceException("ProductGroups is null or empty!!!");
            }

            using (var jm = new JaegerMonitor())
            {
                try
                {
                    return groups?.GeneratePackets(PacketType.ProductGroup, (short)PrdGroupActions.DeleteRequest, null);
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
            }
        }
        /// <summary>
        /// The check is inside the monitor's using block but outside the try, so the exception
        /// still propagates. Only errors from packet generation are swallowed into a null result.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<WebPrdGroup> groups)
        {
            using (var jm = new JaegerMonitor())
            {
                if (groups == null || !groups.Any())
                {
                    throw new NullReferenceException("Group list is null or empty!");
                }
                try
                {
                    return groups?.GeneratePackets(PacketType.ProductGroup, (short)PrdGroupActions.DeleteRequest, null);
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
            }
        }
        /// <summary>
        /// Unlike the read and delete generators, the catch logs and then rethrows. An empty list
        /// therefore surfaces to the caller as NullReferenceException, which keeps save failures
        /// visible. The debug description is built from Guid/Name pairs with 5 passed as the second
        /// argument, and partitionId is forwarded unchanged.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebPrdGroup> groups, int partitionId = 0)
        {
            using (var jm = new JaegerMonitor())
            {
                try
                {
                    if (groups == null || !groups.Any()) { throw new NullReferenceException(); }
                    var debugDescription = Utilities.GenerateDebugDescription((groups.Select(p => $"{p.Guid}/{p.Name}")), 5);
                    return groups?.GeneratePackets(PacketType.ProductGroup, (short)PrdGroupActions.SaveRequest, null, false, null, partitionId, false, debugDescription);
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); throw; }
            }
        }
        /// <summary>
        /// This follows the same rethrow rule as GenerateSaveRequest. Each response appears in the
        /// debug description as its Guid, SaveResultStatus and Message, and the partition is fixed
        /// at 0.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (var jm = new JaegerMonitor())
            {
                try
                {
                    if (responses == null || (responses != null && responses.Count() == 0)) { throw new NullReferenceException(); }
                    var debugDescription = Utilities.GenerateDebugDescription((responses.Select(p => $"Guid:{p.Guid}/Success:{p.SaveResultStatus}/{p.Message}")), 5);
                    return responses?.GeneratePackets(PacketType.ProductGroup, (short)PrdGroupActions.SaveResponse, null, false, null, 0, false, debugDescription);
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); throw; }
            }
        }
        /// <summary>
        /// The empty check is inside the try, so null or empty input is logged and null is
        /// returned; callers must check the result. DataReceived has no case for Reset, so such
        /// packets fall through its switch without raising any event.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebPrdGroup> groups)
        {
            using (var jm = new JaegerMonitor())
            {
                try
                {
                    if (groups == null || (groups != null && groups.Count() == 0)) { throw new NullReferenceException(); }
                    return groups?.GeneratePackets(PacketType.ProductGroup, (short)PrdGroupActions.Reset, null);
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
            }
        }

        /// <summary>
        /// Casting a short to the enum does not throw, and an undefined value formats as its
        /// digits, so an unknown 99 returns "99". The catch covers failures beyond the cast.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                var enumValue = (PrdGroupActions)action;
                return enumValue.ToString();
            }
            catch (Exception ex) { WebErrorLog.Instance.StartLog(ex); return $"Error({action})"; }
        }
        /// <summary>
        /// Returns the display text from GetDisplay for the action. Any exception is logged and
        /// turned into "Error(n)", for example "Error(7)".
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                var enumValue = (PrdGroupActions)action;
                return enumValue.GetDisplay();
            }
            catch (Exception ex) { WebErrorLog.Instance.StartLog(ex); return $"Error({action})"; }
        }

        /// <summary>
        /// The disposed check runs before anything else, so a disposed handler throws
        /// ObjectDisposedException to the caller. OperationCanceledException is rethrown at both
        /// levels so cancellation reaches the caller. Any other subscriber exception is logged and
        /// swallowed, so processing continues. Action values outside the five cases do nothing.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using (var jm = new JaegerMonitor())
            {
                // Records which stage was reached so the outer catch can log it as "Line:n": 1
                // before the switch, then 10, 20, 30 or 40 per branch. ReadResponse and
                // DeleteRequest both set 40.
                var line = 0;
                try
                {
                    line = 1;
                    switch ((PrdGroupActions)pack.PacketActions)
                    {
                        case PrdGroupActions.SaveRequest:
                            {
                                line = 10;
                                var args = new ConnectionEventArgs<WebPrdGroup>(pack, connectionUniqueId, connection);
                                try { await Utilities.RaiseEvent(OnSaveRequest, this, args, connection.cancellationToken); } catch (OperationCanceledException) { throw; } catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
                                break;
                            }
                        case PrdGroupActions.SaveResponse:
                            {
                                line = 20;
                                var args = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                                try { await Utilities.RaiseEvent(OnSaveResponse, this, args, connection.cancellationToken); } catch (OperationCanceledException) { throw; } catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
                                break;
                            }
                        case PrdGroupActions.ReadRequest:
                            {
                                line = 30;
                                // Unlike the other branches, the args come from the JSON in
                                // Args[1] rather than a constructor, and the connection details
                                // are attached afterwards. A missing Args[1], bad JSON or a null
                                // result throws outside the inner try. That error is caught by the
                                // outer handler and logged with Line:30.
                                var args = pack.Args[1].FromJson<PrdGroupReadEventArgs>();
                                args.ConnectionUniqueId = connectionUniqueId;
                                args.Connection = connection;
                                try { await Utilities.RaiseEvent(OnReadRequest, this, args, connection.cancellationToken); } catch (OperationCanceledException) { throw; } catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
                                break;
                            }
                        case PrdGroupActions.ReadResponse:
                            {
                                line = 40;
                                var args = new ConnectionEventArgs<WebPrdGroup>(pack, connectionUniqueId, connection);
                                // Only one event fires per packet: synced responses go to OnSync,
                                // and all others go to OnReadResponse.
                                try { if (pack.IsSynced) { await Utilities.RaiseEvent(OnSync, this, args, connection.cancellationToken); } else { await Utilities.RaiseEvent(OnReadResponse, this, args, connection.cancellationToken); } } catch (OperationCanceledException) { throw; } catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
                                break;
                            }
                        case PrdGroupActions.DeleteRequest:
                            {
                                line = 40;
                                var args = new ConnectionEventArgs<Guid>(pack, connectionUniqueId, connection);
                                try { await Utilities.RaiseEvent(OnDeleteRequest, this, args, connection.cancellationToken); } catch (OperationCanceledException) { throw; } catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
                                break;
                            }
                    }
                }
                catch (OperationCanceledException) { throw; }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}"); return; }
            }
        }
        /// <summary>
        /// Setting IsDisposed before anything else makes repeated calls return at once. Nulling
        /// each event releases the subscribers' delegates so this object no longer keeps them
        /// alive. base.Dispose() is called last, and any exception is logged rather than thrown.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            try
            {
                if (IsDisposed) { return; }
                IsDisposed = true;
                if (OnReadRequest != null)
                {
                    OnReadRequest = null;
                }
                if (OnReadResponse != null)
                {
                    OnReadResponse = null;
                }
                if (OnSaveRequest != null)
                {
                    OnSaveRequest = null;
                }
                if (OnSaveResponse != null)
                {
                    OnSaveResponse = null;
                }
                if (OnSync != null)
                {
                    OnSync = null;
                }
                if (OnDeleteRequest != null)
                {
                    OnDeleteRequest = null;
                }
                base.Dispose();
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
    }
}
