/*
 * Models a tafsil group record and carries its packet traffic. The static Generate* methods turn a
 * read filter, entity lists, save results or a reset into Packet objects tagged
 * PacketType.TafsilGroup with a TafsilLevelActions code. An instance, acting as IReceiver, turns
 * incoming packets back into awaited events. DataReceived picks the event from the packet's
 * action, so the sender's layout and the receiver's switch must agree, as with the read filter
 * carried at Args[1]. Dispose detaches every handler, and any later DataReceived call throws
 * ObjectDisposedException. Failures are logged through WebErrorLog, except the empty-input check
 * in GenerateReadResponse.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using PacketParser.Mapping;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
#region

using System.Threading.Tasks;
using System.Xml.Serialization;


#endregion

namespace PacketParser.Entities {
#region

#endregion

    /// <summary>
    /// Serves as both the data record and the packet receiver. The event handlers and IsDisposed
    /// belong to each instance, while packet building is static and needs no instance.
    /// </summary>
    public class WebTafsilGroup : Serializable<WebTafsilGroup>, Interfaces.Accounting.ITafsilGroup, Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid, Interfaces.INpDisposable, IDisposable, Interfaces.ISyncFromClient2Server<WebTafsilGroup>, Interfaces.IDeliverableEntity, Interfaces.IEditableDelivery, IReceiver
    {
        #region Properties

        public Guid Guid { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Tbl { get; set; }

        public long CodeMin { get; set; }

        public long CodeMax { get; set; }

        public bool Checked { get; set; }

        public bool Status { get; set; }

        public Guid MoeinGuid { get; set; }
        public Guid MoeinSellGuid { get; set; }
        public Guid MoeinBuyGuid { get; set; }
        public Guid MoeinBackSellGuid { get; set; }
        public Guid MoeinBackBuyGuid { get; set; }
        public Guid MoeinReceptionGuid { get; set; }
        public Guid MoeinPardakhtGuid { get; set; }
        public Guid MoeinAmaniMaNazdDigaranGuid { get; set; }
        public Guid MoeinAmaniDigaranNazdMaGuid { get; set; }
        /// <summary>
        /// The attribute only describes a default to serializers and designers and does not
        /// initialize the property, so a new instance holds the enum's zero value until something
        /// sets it.
        /// </summary>
        [DefaultValue(EnTafsilGroupType.Floating)]
        public EnTafsilGroupType Type { get; set; }

        public short Id { get; set; }

        public SerializeData.DefualtBazaryabGuidInTafsilGroup BazaryabDefaultGuid { get; set; }
        #endregion
        public DateTime Modified { get; set; }
        #region OnEvents 

        /// <summary>
        /// Each handler returns a Task that DataReceived awaits through RaiseEvent with the
        /// connection's cancellation token, so a slow handler holds up the rest of that
        /// DataReceived call.
        /// </summary>
        public event Func<object?, TafsilLevelReadEventArgs, Task> OnReadRequest;
        public event Func<object?, ConnectionEventArgs<WebTafsilGroup>, Task> OnReadResponse;
        public event Func<object?, ConnectionEventArgs<WebTafsilGroup>, Task> OnSaveRequest;
        public event Func<object?, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object?, ConnectionEventArgs<WebTafsilGroup>, Task> OnSync;
        #endregion

        /// <summary>
        /// GenerateReadRequest
        /// </summary>
        /// <returns></returns>
        public static Packet GenerateReadRequest(int requestedUId, DateTime modified)
        {
            // The monitor is disposed when the method exits, whether it returns normally or
            // throws.
            using var monitor = new JaegerMonitor();
             try
            {
            // Args[0] holds the action code as text, while DataReceived switches on PacketActions
            // instead. The ReadRequest branch there reads the filter from Args[1], so this order
            // of entries must be kept.
            List<string> requests = new List<String> {((short) TafsilLevelActions.ReadRequest).ToString()};
            {
                // Only Modified is filled in. The receiver parses Args[1] back with FromJson, so
                // the text produced by ToString must be something FromJson accepts.
                TafsilLevelReadEventArgs? readEventArgs = new TafsilLevelReadEventArgs
                {
                    Modified = modified
                };
                requests.Add(readEventArgs.ToString());
            }
            // Every call gets a fresh reference Guid, and lifespanLimit is 300000 (5 × 60 × 1000).
            return new Packet(PacketType.TafsilGroup, (short) TafsilLevelActions.ReadRequest, null, requests.ToArray(), packetReferenceId: Guid.NewGuid(), lifespanLimit: 5 * 60 * 1000);

            }catch(Exception e)
            {
                  // The error is logged and then rethrown, so the caller still sees the failure.
                  WebErrorLog.ErrorLogInstance.StartLog(e);
               throw;
            }
        }

        /// <summary>
        /// GenerateReadResponse
        /// </summary>
        /// <param name="items"></param>
        /// <param name="isSync"></param>
        /// <returns></returns>
        public static List<Packet>? GenerateReadResponse(IEnumerable<WebTafsilGroup>? items, bool isSync = false)
        {
            // Null or empty input fails before the try, so this exception reaches the caller
            // without being logged. Count() walks the whole sequence just to test whether it is
            // empty.
            if (items == null || items.Count() <= 0)
            {
                throw new NullReferenceException();
            }

            using var monitor = new JaegerMonitor();
            try
            {
            // isSync is passed through unchanged to GeneratePackets.
            return items?.GeneratePackets(PacketType.TafsilGroup, (short) TafsilLevelActions.ReadResponse, isSync: isSync);
            }
            catch(Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                // Unlike the request builders, this method returns null on failure instead of
                // rethrowing.
                return null;
            }
        }

        /// <summary>
        /// GenerateSaveRequest
        /// </summary>
        /// <param name="levels"></param>
        /// <returns></returns>
        public static List<Packet>? GenerateSaveRequest(IEnumerable<WebTafsilGroup> levels,int partitionId=0)
        {
            using var monitor = new JaegerMonitor();
            try
            {
            // A null levels sequence short-circuits to a null result without calling
            // GeneratePackets; partitionId defaults to 0.
            return levels?.GeneratePackets(PacketType.TafsilGroup, (short) TafsilLevelActions.SaveRequest,partitionId: partitionId);

            }catch(Exception e)
            {
                  WebErrorLog.ErrorLogInstance.StartLog(e);
               throw;
            }
        }

        /// <summary>
        /// GenerateSaveResponse
        /// </summary>
        /// <param name="responses"></param>
        /// <returns></returns>
        public static List<Packet>? GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using var monitor = new JaegerMonitor();
            try
            {
            // Follows the same pattern as the save request, but over SaveResponse items and with
            // no partition argument.
            return responses?.GeneratePackets(PacketType.TafsilGroup, (short) TafsilLevelActions.SaveResponse);
            }catch(Exception e)
            {
                  WebErrorLog.ErrorLogInstance.StartLog(e);
               throw;
            }
        }

        /// <summary>
        /// GenerateReset
        /// </summary>
        /// <param name="levels"></param>
        /// <returns></returns>
        public static List<Packet>? GenerateReset(IEnumerable<WebTafsilGroup> levels)
        {
            using var monitor = new JaegerMonitor();
            try
            {
            // Unlike the other builders, levels is used here without ?., and any exception is
            // logged and turned into a null result.
            return levels.GeneratePackets(PacketType.TafsilGroup, (short)TafsilLevelActions.ResetTables, null, false, null, 0, true);
            }catch(Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }

        #region Implementation of IReceiver

        /// <summary>
        /// DataReceived
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="connectionUniqueId"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // This check runs before the try, so a disposed receiver, whose handlers were already
            // cleared, throws rather than silently dropping packets.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using var monitor = new JaegerMonitor();

            try
            {
                // Info, Exception and any action value not listed below fall through with no event
                // raised.
                switch ((TafsilLevelActions) pack.PacketActions)
                {
                    case TafsilLevelActions.SaveRequest:
                        // Event args are built only when a handler is attached, so an unhandled
                        // action costs nothing beyond the switch.
                        if (OnSaveRequest != null)
                        {
                            ConnectionEventArgs<WebTafsilGroup>? eventArgs =
                                new ConnectionEventArgs<WebTafsilGroup>(pack, connectionUniqueId, connection);
                            await OnSaveRequest.RaiseEvent(this, eventArgs, connection.cancellationToken);
                        }

                        break;
                    case TafsilLevelActions.SaveResponse:
                        if (OnSaveResponse != null)
                        {
                            SaveResponseEventArgs? eventArgs =
                                new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await OnSaveResponse.RaiseEvent(this, eventArgs, connection.cancellationToken);
                        }

                        break;
                    case TafsilLevelActions.ReadRequest:
                        if (OnReadRequest != null)
                        {
                            // Args[1] holds the filter that GenerateReadRequest serialized. The
                            // connection data is not part of that JSON, so it is attached after
                            // parsing.
                            TafsilLevelReadEventArgs? eventArgs = pack.Args[1].FromJson<TafsilLevelReadEventArgs>();
                            eventArgs.ConnectionUniqueId = connectionUniqueId;
                            eventArgs.Connection = connection;
                            await OnReadRequest.RaiseEvent(this, eventArgs, connection.cancellationToken);
                        }

                        break;
                    case TafsilLevelActions.ReadResponse:
                        // The branch is entered if either handler is attached. After that, the
                        // IsSynced flag alone decides which event is raised: a synced packet goes
                        // to OnSync even when only OnReadResponse has a handler.
                        if (OnReadResponse != null || OnSync != null)
                        {
                            ConnectionEventArgs<WebTafsilGroup>? eventArgs =
                                new ConnectionEventArgs<WebTafsilGroup>(pack, connectionUniqueId, connection);
                            // Handler failures on read responses are logged here. Cancellation is
                            // rethrown so that it reaches the outer catch.
                            try
                            {
                                if (pack.IsSynced)
                                    await OnSync.RaiseEvent(this, eventArgs, connection.cancellationToken);
                                
                                else await OnReadResponse.RaiseEvent(this, eventArgs, connection.cancellationToken);
                            }
                            catch (OperationCanceledException) { throw; }
                            catch(Exception e)
                            {
                                 WebErrorLog.ErrorLogInstance.StartLog(e);
                             
                            }
                        }

                        break;
                    case TafsilLevelActions.Info:
                    case TafsilLevelActions.Exception:
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                // Apart from the disposed check, cancellation is the only exception that leaves
                // DataReceived. Everything else is logged and swallowed, so the caller cannot tell
                // a failed handler from a successful one.
                throw;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                
            }
        }

        /// <summary>
        /// PacketActionEnumName
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                // Casting a short to the enum never throws. A value with no named member prints as
                // its digits; for example, 99 comes back as "99" if no action has that value.
                TafsilLevelActions finalEn = (TafsilLevelActions) action;
                return finalEn.ToString();
            }
            catch (Exception e)
            {
                // This logs through WebErrorLog.Instance, not ErrorLogInstance as the rest of the
                // class does.
                WebErrorLog.Instance.StartLog(e);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// PacketActionName
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public string GetPacketActionName(short action)
        {
            try
            {
                // If GetDisplay throws, the caller gets Error(n) containing the raw number
                // instead.
                return Utilities.GetDisplay((TafsilLevelActions) action);
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e);
                return $"Error({action})";
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Repeat calls return at once. The flag is set before the handlers are cleared, so
                // DataReceived rejects new packets from this point on.
                if (IsDisposed)
                    return;
                IsDisposed = true;
                // Nulling each event drops all of its subscribers, so this instance no longer
                // keeps the handler objects alive.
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
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        /// <summary>
        /// Kept out of both XML and JSON, so the disposed state is never written out with the
        /// record.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }

        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime? DeliveryDate { get; set; }

        public int DeliveryId { get; set; }

        public string DeliveryMessage { get; set; }

        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }

        #endregion

        #region IEditableDelivery
        public Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "") => throw new NotImplementedException();
        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount, string tranName) => throw new NotImplementedException();
        public Task<ReturnedSaveFuncInfo> ResendNotSents(string contextGuid, CancellationToken token, string tranName, short maxparalelTask) => throw new NotImplementedException();
        #endregion
    }
}
