/*
 * Serves as both a data entity for one installment record and the packet handler for its type.
 * DataReceived casts an incoming packet's action code to AghsatShakhsiActions and raises the
 * matching event with arguments built from the packet. The static Generate methods build the
 * outgoing packets: delete, read request and response, save request and response, and reset. After
 * Dispose sets IsDisposed and clears every event, DataReceived throws. Cancellation is always
 * rethrown to the caller, while other failures are logged. WebMoeinTafsilGroupRelation at the end
 * is a plain holder of three values.
 */
#nullable enable


using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Xml.Serialization;
using PacketParser;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.MetaData;
using PacketParser.EventArgs;

namespace PacketParser.Entities
{
    /// <summary>
    /// One instance carries the serializable record fields and the event handlers for this packet
    /// type, so one object both holds data and receives packets.
    /// </summary>
    [Serializable]
    public class WebAghsatShakhsi : Serializable<WebAghsatShakhsi>, IAghsatShakhsi, IHasGuid, IHasModified, IHasStatus, IHasJustGuid,
        IReceiver, ISyncFromClient2Server<WebAghsatShakhsi>, IDeliverableEntity, IEditableDelivery, INpDisposable, IDisposable
    {
        public WebAghsatShakhsi()
        { }


        #region Properties

        public PardakhtChequeShMetaData? MetaData { get; set; }

        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public int ID2 { get; set; }

        public Guid TafsilGuid { get; set; }

        public Guid MoeinGuid { get; set; }

        public HesabType HType { get; set; }

        public string? Description { get; set; }

        public DateTime DateSarResid { get; set; }

        public DateTime DateM { get; set; }

        public Guid UserGuid { get; set; }

        public Guid? PardakhtGuid { get; set; }

        public decimal Price { get; set; }

        public DateTime ResetTime { get; set; }

        public ServerStatusForClient ServerStatus { get; set; }

        public DateTime? DeliveryDate { get; set; }

        public int DeliveryId { get; set; }

        public string? DeliveryMessage { get; set; }

        public string? DeliveryShortMessage { get; set; }

        public string? HostRefrenced { get; set; }

        public EntityChangeSt ChangeStatus { get; set; }

        public ENSource Source { get; set; }

        /// <summary>
        /// The initializer is what makes a new instance start with Status true; DefaultValue only
        /// tells serializers and designers which value counts as the default.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        #endregion


        /// <summary>
        /// گرفتن پذیرنده
        /// </summary>
        /// <exception cref="ObjectDisposedException"></exception>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // Checked before any work, so a disposed instance fails at once rather than raising
            // events on handlers that Dispose already cleared.
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);

            using JaegerMonitor monitor = new();

            try
            {
                // Any code with no matching case goes to the default branch and returns without
                // raising anything.
                switch ((AghsatShakhsiActions)pack.PacketActions)
                {
                    case AghsatShakhsiActions.SaveRequest:
                        {
                            // Returning when nobody is subscribed means no event arguments are
                            // built from the packet.
                            if (OnSaveRequest == null) return;
                            ConnectionEventArgs<WebAghsatShakhsi> args = new(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveRequest, this, args, connection.cancellationToken);
                            break;
                        }
                    case AghsatShakhsiActions.SaveResponse:
                        {
                            if (OnSaveResponse == null) return;
                            SaveResponseEventArgs args = new(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveResponse, this, args, connection.cancellationToken);
                            break;
                        }
                    case AghsatShakhsiActions.ReadRequest:
                        {
                            if (OnReadRequest == null) return;
                            // The payload is read from the second string in the packet's data
                            // array. GenerateReadRequest puts the action code at index 0 and the
                            // read arguments at index 1. The connection fields are not in that
                            // payload, so they are filled in after deserializing.
                            AghsatShakhsiReadEventArgs args = pack.Args[1].FromJson<AghsatShakhsiReadEventArgs>();
                            args.ConnectionUniqueId = connectionUniqueId;
                            args.Connection = connection;
                            await Utilities.RaiseEvent(OnReadRequest, this, args, connection.cancellationToken);
                            break;
                        }
                    case AghsatShakhsiActions.ReadResponse:
                        {
                            // The case goes on when either handler is attached, because
                            // pack.IsSynced decides which of the two events is raised.
                            if (OnReadResponse == null && OnSync == null) return;
                            ConnectionEventArgs<WebAghsatShakhsi> args = new(pack, connectionUniqueId, connection);
                            try
                            {
                                if (pack.IsSynced)
                                {
                                    await Utilities.RaiseEvent(OnSync, this, args, connection.cancellationToken);
                                    // Without this break, a synced packet would also raise
                                    // OnReadResponse.
                                    break;
                                }
                                await Utilities.RaiseEvent(OnReadResponse, this, args, connection.cancellationToken);


                            }
                            catch (OperationCanceledException) { throw; }
                            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }

                            break;
                        }
                    case AghsatShakhsiActions.DeleteRequest:
                        {
                            // Delete requests are raised with ConnectionEventArgs<Guid>, so
                            // handlers receive identifiers rather than whole entities.
                            if (OnDeletedRequest == null)
                                return;

                            ConnectionEventArgs<Guid> args = new(pack, connectionUniqueId, connection);
                            try
                            {
                                await Utilities.RaiseEvent(OnDeletedRequest, this, args, connection.cancellationToken);
                            }
                            catch (OperationCanceledException) { throw; }
                            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }

                            break;
                        }
                    // Undefined or unhandled codes are ignored silently, with nothing logged.
                    default: return;
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }




        #region Requests and Reponses

        #region delete 


        /// <summary>
        /// Builds delete packets from bare Guids. A null or empty sequence raises
        /// NullReferenceException, which the catch below logs and rethrows. Count() walks the whole
        /// sequence only to test that it is not empty.
        /// </summary>
        public static List<Packet>? GenerateDeleteRequest(IEnumerable<Guid> aghsats, int partitionId)
        {
            using JaegerMonitor monitor = new();
            try
            {
                if (aghsats == null || aghsats.Count() <= 0) throw new NullReferenceException();
                return Utilities.GeneratePackets(aghsats, PacketType.AghsatShakhsi,
                (short)AghsatShakhsiActions.DeleteRequest, partitionId: partitionId);

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                throw;
            }
        }

        /// <summary>
        /// ایجاد درخواست حذف عضو
        /// </summary>
        /// <param name="aghsats"></param>
        /// <param name="partitionId"></param>
        public static List<Packet>? GenerateDeleteRequest(IEnumerable<WebAghsatShakhsi> aghsats, int partitionId)
        {
            using JaegerMonitor monitor = new();
            try
            {
                // Uses the same action code as the Guid overload, so both overloads reach the same
                // DeleteRequest case on the receiving side.
                if (aghsats == null || aghsats.Count() <= 0) throw new NullReferenceException();
                return Utilities.GeneratePackets(aghsats, PacketType.AghsatShakhsi,
                (short)AghsatShakhsiActions.DeleteRequest, partitionId: partitionId);

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                throw;
            }
        }

        #endregion

        #region read

        /// <summary>
        /// ایجاد درخواست دریافت 
        /// </summary>
        /// <param name="requestedUId"></param>
        /// <param name="modified"></param>
        public static Packet GenerateReadRequest(int requestedUId, DateTime modified)
        {
            using JaegerMonitor monitor = new();
            try
            {
                // The data array holds exactly two strings: the action code as a number, and read
                // arguments that carry only the Modified timestamp. The receiver parses that
                // second string.
                List<string> data = new()
            {
                ((short)AghsatShakhsiActions.ReadRequest).ToString(),
                new AghsatShakhsiReadEventArgs() { Modified = modified }.ToString()
            };

                // Each call makes a new Guid, so two read requests built from the same inputs are
                // still distinct packets.
                return new Packet(PacketType.AghsatShakhsi, (short)AghsatShakhsiActions.ReadRequest, null, data.ToArray(),
                    0, 1, Guid.NewGuid(), false, 0, "", 300000);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }



        /// <summary>
        /// ایجاد پاسخ دریافت 
        /// </summary>
        /// <param name="items"></param>
        /// <param name="partitionId"></param>
        /// <param name="isSync"></param>
        public static List<Packet>? GenerateReadResponse(IEnumerable<WebAghsatShakhsi> items, int partitionId, bool isSync = false)
        {
            // The null or empty check sits outside the try. Bad input therefore reaches the caller
            // unlogged, while a failure inside GeneratePackets is logged and turns into a null
            // return.
            if (items == null || items.Count() <= 0) throw new NullReferenceException();

            using JaegerMonitor monitor = new();
            try
            {
                // isSync is passed on to GeneratePackets by name along with partitionId; the other
                // optional arguments keep their defaults.
                return Utilities.GeneratePackets(items, PacketType.AghsatShakhsi,
                    (short)AghsatShakhsiActions.ReadResponse, isSync: isSync, partitionId: partitionId);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }


        #endregion

        #region save


        /// <summary>
        /// ایجاد درخواست ذخیره 
        /// </summary>
        /// <param name="aghsatShakhsis"></param>
        /// <param name="partitionId"></param>
        public static List<Packet>? GenerateSaveRequest(IEnumerable<WebAghsatShakhsi> aghsatShakhsis, int partitionId)
        {
            using JaegerMonitor monitor = new();
            try
            {
                // Null and empty are handled differently here. An empty sequence throws, and the
                // catch logs and rethrows it. A null sequence passes this check and makes the next
                // line return null.
                if (aghsatShakhsis != null && !aghsatShakhsis.Any()) throw new NullReferenceException();

                // The positional arguments fill GeneratePackets' parameters in order, with
                // partitionId fifth.
                return aghsatShakhsis == null ? null : Utilities.GeneratePackets(aghsatShakhsis, PacketType.AghsatShakhsi,
                (short)AghsatShakhsiActions.SaveRequest, null, false, null, partitionId, false);

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                throw;
            }
        }


        /// <summary>
        /// ایجاد پاسخ ذخیره 
        /// </summary>
        /// <param name="responses"></param>
        public static List<Packet>? GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using JaegerMonitor monitor = new();
            try
            {
                // Save responses are packed with a partition id of 0 and take no partition
                // parameter.
                if (responses == null || responses.Count() <= 0) throw new NullReferenceException();
                return responses == null ? null : Utilities.GeneratePackets<SaveResponse>(responses, PacketType.AghsatShakhsi, (short)AghsatShakhsiActions.SaveResponse,
                    null, false, null, 0, false);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                throw;
            }
        }




        #endregion


        #region guarantee


        /// <summary>
        /// Unlike the save and delete builders, any failure here is logged and returns null. That
        /// includes the empty-input exception thrown inside the try, so an empty sequence yields
        /// null instead of an exception.
        /// </summary>
        public static List<Packet>? GenerateReset(IEnumerable<WebAghsatShakhsi> aghsatShakhsis)
        {
            using JaegerMonitor monitor = new();
            try
            {
                if (aghsatShakhsis == null || aghsatShakhsis.Count() <= 0) throw new NullReferenceException();

                // No partitionId is passed, so GeneratePackets uses its own default for it.
                return Utilities.GeneratePackets(aghsatShakhsis, PacketType.AghsatShakhsi,
                    (short)AghsatShakhsiActions.Reset);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        #endregion

        #endregion


        #region IPacketActionName

        /// <summary>
        /// Casting a short to an enum does not check that the value is defined. For an undefined
        /// value, ToString returns the digits, so 99 comes back as "99" and not through the catch.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                AghsatShakhsiActions a = (AghsatShakhsiActions)action;
                return a.ToString();
            }
            catch (Exception ex) { WebErrorLog.Instance.StartLog(ex); return $"Error({action})"; }
        }

        /// <summary>
        /// If GetDisplay throws, the error is logged and the caller gets "Error(n)", for example
        /// "Error(7)" for action 7.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return Utilities.GetDisplay((AghsatShakhsiActions)action);
            }
            catch (Exception ex) { WebErrorLog.Instance.StartLog(ex); return $"Error({action})"; }
        }

        #endregion




        #region Events

        /// <summary>
        /// These events are the only outlet of DataReceived. Each one is awaited through
        /// Utilities.RaiseEvent with the connection's cancellation token, and Dispose sets each one
        /// to null.
        /// </summary>
        public event Func<object, AghsatShakhsiReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebAghsatShakhsi>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebAghsatShakhsi>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebAghsatShakhsi>, Task> OnSync;
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeletedRequest;

        #endregion




        #region Disposing

        /// <summary>
        /// The attributes keep the flag out of JSON, XML and binary output; field: targets the
        /// auto-property's backing field. A deserialized copy therefore always starts out not
        /// disposed.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        [field: NonSerialized]
        public bool IsDisposed { get; private set; } = false;


        public void Dispose()
        {
            try
            {
                // Repeated calls return here, so Dispose can be called more than once.
                if (IsDisposed) return;

                // The flag is set before the events are cleared, so DataReceived refuses new
                // packets from this point on.
                IsDisposed = true;

                if (OnReadRequest is not null)
                    OnReadRequest = null;
                if (OnReadResponse is not null)
                    OnReadResponse = null;
                if (OnSaveRequest is not null)
                    OnSaveRequest = null;
                if (OnSaveResponse is not null)
                    OnSaveResponse = null;
                if (OnSync is not null)
                    OnSync = null;

                if (OnDeletedRequest is not null)
                    OnDeletedRequest = null;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        #endregion

        #region IEditableDelivery
        public Task<BusinessLayer.ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "") => throw new NotImplementedException();
        public Task<BusinessLayer.ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount, string tranName) => throw new NotImplementedException();
        public Task<BusinessLayer.ReturnedSaveFuncInfo> ResendNotSents(string contextGuid, CancellationToken token, string tranName, short maxparalelTask) => throw new NotImplementedException();
        #endregion
    }

    /// <summary>
    /// Links a MoeinGuid to a TafsilGroupGuid at a given relation Level, with no behavior beyond
    /// the three properties.
    /// </summary>
    public class WebMoeinTafsilGroupRelation : Interfaces.Accounting.IMoeinTafsilGroupRelations
    {
        public Guid MoeinGuid { get; set; }

        public Guid TafsilGroupGuid { get; set; }

        public EnMoeinTafsilRelationLevel Level { get; set; }
    }
}
