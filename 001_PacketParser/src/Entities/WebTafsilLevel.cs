/*
 * Describes a tafsil level, with its code range and linked Moein guids, and carries it between
 * connections as packets of type TafsilGroup. The static generators wrap read requests, read
 * responses, save requests, save responses and resets into packets, logging failures to
 * WebErrorLog. On the receiving side, DataReceived turns an incoming packet's action into a call
 * to one of the events, so subscribers must attach before packets arrive. Dispose clears every
 * subscriber, and any later call to DataReceived throws.
 */
namespace PacketParser.Entities
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Xml.Serialization;
    using AutoMapper;
    using Newtonsoft.Json;
    using PacketParser.EventArgs;
    using PacketParser.Entities.Interfaces.Accounting;
    using SharedPerformanceEntites.Entities;
    using SharedPerformanceEntites.Entities.Interfaces;

    public class WebTafsilLevel : Serializable<WebTafsilLevel>, ITafsilLevel, IHasGuid, INpDisposable, IDisposable
    {
        public Guid Guid { get; set; }

        public string Name { get; set; }
        public string Description { get; set; }

        public string Tbl { get; set; }
        public long CodeMin { get; set; }
        public long CodeMax { get; set; }

        public bool Checked { get; set; }
        public bool Status { get; set; }   //اگر ثبت سند برای آن مجاز باشد 

        public Guid MoeinGuid { get; set; }
        public Guid MoeinSellGuid { get; set; } //بهای تمام شده شرکت
        public Guid MoeinBuyGuid { get; set; }  //بهای درآمد شرکت
        public Guid MoeinBackSellGuid { get; set; } //برگشت از فروش
        public Guid MoeinBackBuyGuid { get; set; } //برگشت از خرید 
        public Guid MoeinReceptionGuid { get; set; } //درآمد وصول
        public Guid MoeinPardakhtGuid { get; set; } //هزینه پرداخت
        public Guid MoeinAmaniMaNazdDigaranGuid { get; set; } //امانی ما نزد دیگران
        public Guid MoeinAmaniDigaranNazdMaGuid { get; set; } //امانی دیگران نزد ما

        public DateTime Modified { get; set; }

        /// <summary>
        /// Kept out of XML and JSON so the disposal flag does not travel with serialized levels;
        /// Dispose sets it.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }

        #region Events

        /// <summary>
        /// Raised for ReadRequest packets, with its args parsed from the packet's second argument.
        /// </summary>
        public event Func<object, TafsilLevelReadEventArgs, Task> OnReadRequest;

        /// <summary>
        /// Raised for ReadResponse packets whose IsSynced is false; synced ones go to OnSync
        /// instead.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebTafsilLevel>, Task> OnReadResponse;

        public event Func<object, ConnectionEventArgs<WebTafsilLevel>, Task> OnSaveRequest;

        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        public event Func<object, ConnectionEventArgs<WebTafsilLevel>, Task> OnSync;

        #endregion

        #region Generator
        /// <summary>
        /// Builds a single packet whose args are a fixed first entry followed by the serialized
        /// read args carrying the modified cutoff.
        /// </summary>
        public static Packet GenerateReadRequest(int requestedUId, DateTime modified)
        {
            using (var monitor = new PerfMonitor(nameof(GenerateReadRequest)))
            {
                try
                {
                    // Taking index 0 here puts the read args at index 1, which is where
                    // DataReceived reads them back with FromJson.
                    List<string> obj = new List<string> { ((short)5).ToString() };
                    obj.Add(new TafsilLevelReadEventArgs
                    {
                        Modified = modified,
                    }.ToString());

                    // Each request gets a fresh Guid from Guid.NewGuid.
                    return new Packet(PacketType.TafsilGroup, (short)TafsilLevelActions.ReadRequest, null, obj.ToArray(), 0, 1, Guid.NewGuid(), false, 0);
                }
                catch (Exception e)
                {
                    // The error is logged and then rethrown, so callers still see the failure.
                    WebErrorLog.ErrorLogInstance.StartLog(e, "", "GenerateReadRequest");
                    throw;
                }
            }
        }

        public static List<Packet> GenerateReadResponse(IEnumerable<WebTafsilLevel> items, bool isSync = false)
        {
            // A null or empty sequence throws before any packet is built.
            if (items == null || items.Count() <= 0) throw new NullReferenceException();

            using (var monitor = new PerfMonitor(nameof(GenerateReadResponse)))
            {
                try
                {
                    // isSync is handed to GeneratePackets; on receipt, DataReceived routes packets
                    // with IsSynced set to OnSync.
                    return items?.GeneratePackets(type: PacketType.TafsilGroup,
                                                            action: (short)TafsilLevelActions.ReadResponse, isSync: isSync);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e, "", "GenerateReadResponse");
                    // Unlike the save generators, a failure here is logged and returns null
                    // instead of rethrowing, so callers must check the result.
                    return null;
                }
            }
        }

        public static List<Packet> GenerateSaveRequest(IEnumerable<WebTafsilLevel> levels)
        {
            using (var monitor = new PerfMonitor(nameof(GenerateSaveRequest)))
            {
                try
                {
                    // A null sequence returns null instead of throwing; exceptions from packing
                    // are logged and rethrown.
                    return levels?.GeneratePackets(PacketType.TafsilGroup, (int)TafsilLevelActions.SaveRequest);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e, "", "GenerateSaveRequest");
                    throw;
                }
            }
        }

        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (var monitor = new PerfMonitor(nameof(GenerateSaveResponse)))
            {
                try
                {
                    // Packs SaveResponse items, which DataReceived on the other side hands to
                    // OnSaveResponse; null and error handling match GenerateSaveRequest.
                    return responses?.GeneratePackets(PacketType.TafsilGroup, (int)TafsilLevelActions.SaveResponse);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e, "", "GenerateSaveResponse");
                    throw;
                }
            }
        }

        public static List<Packet> GenerateReset(IEnumerable<WebTafsilLevel> levels)
        {
            using (var monitor = new PerfMonitor(nameof(GenerateReset)))
            {
                try
                {
                    // Errors are logged and give null, as in GenerateReadResponse.
                    return levels.GeneratePackets(type: PacketType.TafsilGroup, action: (short)TafsilLevelActions.Reset);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e, "", "GenerateReset");
                    return null;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Picks the handler from pack.PacketActions; each case builds its event args only when a
        /// subscriber exists and awaits it through Utilities.RaiseEvent with the connection's
        /// cancellation token.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // Checked before the try, so ObjectDisposedException reaches the caller instead of
            // being logged.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor(nameof(DataReceived)))
            {
                try
                {
                    // Created, Edited and Reset, and any action without a case, do nothing.
                    switch ((TafsilLevelActions)pack.PacketActions)
                    {
                        case TafsilLevelActions.SaveRequest:
                            if (OnSaveRequest != null)
                            {
                                ConnectionEventArgs<WebTafsilLevel> x = new ConnectionEventArgs<WebTafsilLevel>(pack, connectionUniqueId, connection);
                                await Utilities.RaiseEvent(OnSaveRequest, this, x, connection.cancellationToken);
                            }
                            break;
                        case TafsilLevelActions.SaveResponse:
                            if (OnSaveResponse != null)
                            {
                                SaveResponseEventArgs x = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                                await Utilities.RaiseEvent(OnSaveResponse, this, x, connection.cancellationToken);
                            }
                            break;
                        case TafsilLevelActions.ReadRequest:
                            if (OnReadRequest != null)
                            {
                                // Index 1 holds the JSON written by GenerateReadRequest; the
                                // connection id and connection are set on the parsed args after
                                // deserialization.
                                TafsilLevelReadEventArgs x = pack.Args[1].FromJson<TafsilLevelReadEventArgs>();
                                x.ConnectionUniqueId = connectionUniqueId;
                                x.Connection = connection;
                                await Utilities.RaiseEvent(OnReadRequest, this, x, connection.cancellationToken);
                            }
                            break;
                        case TafsilLevelActions.ReadResponse:
                            // The block is entered when either event has subscribers, and IsSynced
                            // then decides which one is raised.
                            if (OnReadResponse != null || OnSync != null)
                            {
                                ConnectionEventArgs<WebTafsilLevel> x = new ConnectionEventArgs<WebTafsilLevel>(pack, connectionUniqueId, connection);
                                try
                                {
                                    if (pack.IsSynced)
                                        await Utilities.RaiseEvent(OnSync, this, x, connection.cancellationToken);
                                    else
                                        await Utilities.RaiseEvent(OnReadResponse, this, x, connection.cancellationToken);
                                }
                                catch (OperationCanceledException)
                                {
                                    // Cancellation is rethrown so it leaves DataReceived; any
                                    // other handler failure is logged and the method returns
                                    // normally.
                                    throw;
                                }
                                catch (Exception e)
                                {
                                    WebErrorLog.ErrorLogInstance.StartLog(e, "", "DataReceived");
                                }
                            }
                            break;
                        case TafsilLevelActions.Created:
                            break;
                        case TafsilLevelActions.Edited:
                            break;
                        case TafsilLevelActions.Reset:
                            break;
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation propagates to the caller; every other exception from the switch
                    // ends in the log, so callers do not see it.
                    throw;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e, "", "DataReceived");
                }
            }
        }

        /// <summary>
        /// A second call returns at once; clearing the events drops this object's references to all
        /// subscribers.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                IsDisposed = true;

                if (OnReadRequest != null) OnReadRequest = null;
                if (OnReadResponse != null) OnReadResponse = null;
                if (OnSaveRequest != null) OnSaveRequest = null;
                if (OnSaveResponse != null) OnSaveResponse = null;
                if (OnSync != null) OnSync = null;

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "", "Dispose");
            }
        }

        #endregion
    }
}
