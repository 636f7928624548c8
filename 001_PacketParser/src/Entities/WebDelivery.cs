/*
 * Represents a delivery record that is turned into outgoing packets and dispatches incoming
 * delivery packets to async event handlers. The static Generate methods pass the items,
 * PacketType.Delivery and a DeliverytActions value to Utilities.GeneratePackets. DataReceived
 * reads that action back from an arriving packet and raises OnReadRequest, OnSync or
 * OnReadResponse. Dispose marks the instance disposed and clears all three events; a later
 * DataReceived call logs an ObjectDisposedException instead of dispatching.
 */
using Newtonsoft.Json;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebDelivery : Serializable<WebDelivery>, IDelivery
    {
        private const int ChunckSizeKB = 100;
        /// <summary>
        /// A new Guid is assigned when the instance is constructed; the public setter lets a
        /// serializer or caller replace it.
        /// </summary>
        public Guid Guid { get; set; } = System.Guid.NewGuid();
        public DateTime Modified { get; set; }
        public string ShortMessage { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// DefaultValue(true) matches the initializer, so serializers that omit default values
        /// leave it out when true and the initializer restores true on read.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public DateTime? DeliveryDate { get; set; }

        public int DeliveryId { get; set; }
        /// <summary>
        /// Only items whose Part is EntityPart.None are turned into response packets;
        /// GenerateReadResponse filters out the others.
        /// </summary>
        public EntityPart Part { get; set; }

        /// <summary>
        /// Derived from DeliveryDate through Calendar.MiladiToCalture and excluded from XML and
        /// JSON, so it is recomputed rather than stored.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string DateSh => Calendar.MiladiToCalture(DeliveryDate);

        [DefaultValue(true)]
        public bool DeliveryStatus { get; set; } = true;

        public ServerStatusForClient ServerStatus { get; set; } = ServerStatusForClient.Delivered;

        /// <summary>
        /// Handlers are async functions raised through RaiseEvent with the connection's
        /// cancellation token; Dispose sets all three events to null.
        /// </summary>
        public event Func<object, DeliveryReadEventArgs, Task> OnReadRequest;

        public event Func<object, ConnectionEventArgs<WebDelivery>, Task> OnReadResponse;

        public event Func<object, ConnectionEventArgs<WebDelivery>, Task> OnSync;

        /// <summary>
        /// A null or empty models sequence throws NullReferenceException inside the try, so it is
        /// logged and rethrown like any packet-building error. The debug description lists each
        /// model as Guid/Entity.
        /// </summary>
        public static List<Packet> GenerateReadRequest(IEnumerable<DeliveryReadModel> models)
        {
            using JaegerMonitor monitor = new JaegerMonitor();
            try
            {
                if (models == null || models.Count() <= 0)
                {
                    throw new NullReferenceException();
                }
                string desc = Utilities.GenerateDebugDescription(models.Select(p => $"{p.Guid}/{p.Entity}"));
                return Utilities.GeneratePackets(models, PacketType.Delivery, (short)DeliverytActions.ReadRequest, null, false, null, 0, true, desc);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        /// <summary>
        /// The empty check runs before the try, so that exception reaches the caller unlogged;
        /// errors inside the try are logged and null is returned. For example, three items where
        /// one is null and one has a Part other than None yield packets for the remaining one,
        /// referenced to packetRefrencedId.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebDelivery> items, Guid packetRefrencedId, bool isSync = false)
        {
            if (items == null || items.Count() <= 0)
            {
                throw new NullReferenceException();
            }
            using JaegerMonitor monitor = new JaegerMonitor();
            try
            {
                if (items == null || (items != null && items.Count() == 0))
                {
                    throw new NullReferenceException();
                }
                // The debug description lists each item's Guid, DeliveryStatus and Message.
                string desc = Utilities.GenerateDebugDescription(items.Select(p => $"Guid:{p.Guid}/DeliveryStatus:{p.DeliveryStatus}/{p.Message}"));
                return items?.Where(p => p != null && p.Part == EntityPart.None).GeneratePackets(PacketType.Delivery, (short)DeliverytActions.ReadResponse, null, isSync, packetRefrencedId, 0, false, desc);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        /// <summary>
        /// Same filtering as the other overload, but passes a partition number instead of a
        /// referenced packet id and an empty description.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebDelivery> items, short partition, bool isSync)
        {
            if (items == null || items.Count() <= 0)
            {
                throw new NullReferenceException();
            }
            using JaegerMonitor monitor = new JaegerMonitor();
            try
            {
                return items?.Where(p => p != null && p.Part == EntityPart.None).GeneratePackets(PacketType.Delivery, (short)DeliverytActions.ReadResponse, null, isSync, null, partition, false, "");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Casting a short to the enum does not throw, so an undefined value such as 99 returns
        /// "99"; the Error(...) text appears only if ToString itself fails.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                DeliverytActions dep = (DeliverytActions)action;
                return dep.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// Returns the display name from Utilities.GetDisplay rather than the enum member name.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return Utilities.GetDisplay((DeliverytActions)action);
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// Returns quietly if the connection's token is already cancelled. Cancellation during
        /// handling is swallowed, and any other exception, including the disposed check, is logged
        /// rather than thrown to the caller.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            if (connection is { cancellationToken: { IsCancellationRequested: true } })
            {
                return;
            }

            try
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }
                using JaegerMonitor monitor = new JaegerMonitor();
                connection?.cancellationToken.ThrowIfCancellationRequested();
                // Actions other than ReadRequest and ReadResponse are ignored.
                switch ((DeliverytActions)pack.PacketActions)
                {
                    case DeliverytActions.ReadRequest:
                        DeliveryReadEventArgs evReqArgs = new DeliveryReadEventArgs(pack, connectionUniqueId, connection);
                        await OnReadRequest.RaiseEvent(this, evReqArgs, connection.cancellationToken);
                        break;
                    case DeliverytActions.ReadResponse:
                        ConnectionEventArgs<WebDelivery> evResArgs = new ConnectionEventArgs<WebDelivery>(pack, connectionUniqueId, connection);
                        // The packet's IsSynced flag decides whether sync or ordinary
                        // read-response subscribers receive the same event arguments.
                        if (pack.IsSynced)
                        {
                            await OnSync.RaiseEvent(this, evResArgs, connection.cancellationToken);
                        }
                        else
                        {
                            await OnReadResponse.RaiseEvent(this, evResArgs, connection.cancellationToken);
                        }
                        break;

                    default:
                        break;
                }
            }
            catch (OperationCanceledException)
            {

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Excluded from serialisation; only Dispose sets it.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// A second call returns early. Clearing the events drops every subscriber reference held
        /// by this instance.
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
                if (OnReadRequest != null)
                {

                    OnReadRequest = null;
                }
                if (OnReadResponse != null)
                {

                    OnReadResponse = null;
                }
                if (OnSync != null)
                {

                    OnSync = null;
                }

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
