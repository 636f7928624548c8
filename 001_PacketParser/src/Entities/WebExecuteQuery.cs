/*
 * Sends a query and its result, both held as JSON text, over the packet protocol.
 * GenerateQueryRequest and GenerateQueryResponse each wrap a single args object in a list and pass
 * it to Utilities.GeneratePackets with PacketType.ExecuteQuery and a QueryActions code.
 * DataReceived reads that code from an arriving packet and raises the request or the response
 * event with the packet and connection. Dispose marks the instance disposed and clears both
 * events.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
#nullable enable
namespace PacketParser.Entities
{
    public class WebExecuteQuery : IReceiver
    {
        #region Event_Handlers
        public event System.Func<object, ConnectionEventArgs<ExecuteQueryRequestEventArgs>, Task>? OnExecuteQueryRequest;
        public event System.Func<object, ConnectionEventArgs<ExecuteQueryResponseEventArgs>, Task>? OnExecuteQueryResponse;
        #endregion

        #region Properties
        public string? RequestedJsonQuery { get; set; }
        public string? JsonResult { get; set; }
        [JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public bool IsDisposed { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// packetReferenceId is passed straight to GeneratePackets. A failure is logged and
        /// returned as null, so callers must check for null instead of catching.
        /// </summary>
        public static List<Packet>? GenerateQueryRequest(ExecuteQueryRequestEventArgs queryRequest, Guid packetReferenceId)
        {
            using var monitor8 = new JaegerMonitor();
            try
            {
                return Utilities.GeneratePackets(
                    new List<ExecuteQueryRequestEventArgs>() { queryRequest },
                    PacketType.ExecuteQuery,
                    (short)QueryActions.ExecuteRequest, null, false, packetReferenceId, 0, true);
            }
            catch (Exception ex9)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex9);
                return null;
            }
        }
        /// <summary>
        /// The reference id is read from response.PacketReferenceId, so whoever builds the response
        /// args decides which id goes back. A failure is logged and returned as null.
        /// </summary>
        public static List<Packet>? GenerateQueryResponse(ExecuteQueryResponseEventArgs response)
        {
            using var monitor8 = new JaegerMonitor();
            try
            {
                return Utilities.GeneratePackets(
                    new List<ExecuteQueryResponseEventArgs>() { response },
                    PacketType.ExecuteQuery,
                    (short)QueryActions.ExecuteResponse,
                    null, false, response.PacketReferenceId, 0, true);
            }
            catch (Exception ex9)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex9);
                return null;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The cast does not fail for any short; a code with no named QueryActions member is
        /// returned as its digits.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                QueryActions desc = (QueryActions)action;
                return desc.ToString();
            }
            catch (Exception ex9)
            {
                WebErrorLog.Instance.StartLog(ex9);
                return $"Error({action})";
            }
        }
        /// <summary>
        /// If GetDisplay throws, the error is logged and Error followed by the code in parentheses
        /// is returned.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return (((QueryActions)action).GetDisplay());
            }
            catch (Exception ex9)
            {
                WebErrorLog.Instance.StartLog(ex9);
                return $"Error({action})";
            }
        }
        #endregion

        #region IReceiver
        /// <summary>
        /// Passes the connection's cancellation token to each RaiseEvent. Cancellation propagates
        /// to the caller, other exceptions are logged and swallowed, and codes with no case here
        /// are ignored.
        /// </summary>
        public async Task DataReceived(Packet pack, string? ConnectionUniqueId, ConnectionData? Connection)
        {
            using var monitor7 = new JaegerMonitor();
            try
            {
                switch ((QueryActions)pack.PacketActions)
                {
                    case QueryActions.ExecuteRequest:
                        var requestData = new ConnectionEventArgs<ExecuteQueryRequestEventArgs>(pack, ConnectionUniqueId, Connection);
                        await Utilities.RaiseEvent(OnExecuteQueryRequest, this, requestData, Connection.cancellationToken);
                        break;
                    case QueryActions.ExecuteResponse:
                        var responseData = new ConnectionEventArgs<ExecuteQueryResponseEventArgs>(pack, ConnectionUniqueId, Connection);
                        await Utilities.RaiseEvent(OnExecuteQueryResponse, this, responseData, Connection.cancellationToken);
                        break;
                    default:
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex9)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex9);
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// IsDisposed is set first, so a second call returns early; both events are then cleared to
        /// release their subscribers.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                IsDisposed = true;

                if (OnExecuteQueryRequest != null) OnExecuteQueryRequest = null;
                if (OnExecuteQueryResponse != null) OnExecuteQueryResponse = null;
            }
            catch (Exception ex9)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex9);
            }
        }
        #endregion
    }
}
