/*
 * Models a summary of logged errors (source, location, message, count, first log time, state
 * changes) and moves it over the ErrorHandleSum packet type. Static generators build read requests
 * (by filter, by id or by modified date), read responses and new-error notices. DataReceived
 * decodes an incoming packet by its action code and raises OnReadRequest, OnReadResponse or
 * OnNewError. Request parameters travel serialised in Args[1], while response and new-error
 * payloads travel as a serialised list in the packet contents. Dispose clears the events and the
 * Errors list and blocks further DataReceived calls.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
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
    public class WebErrorLogSum : Serializable<IErrorLogSum>, IErrorLogSum
    {


        #region Properties
        /// <summary>
        /// This class's own disposal flag; IsDisposed below combines it with the base flag.
        /// </summary>
        private bool _isDisposed = false;
        #endregion

        const int ChunckSizeKB = 100;
        #region Events
        /// <summary>
        /// Serves both ReadRequest and ReadByModifiedRequest, so a handler tells the two apart by
        /// which argument fields are set (filter fields, Id or Modified).
        /// </summary>
        public event Func<object, ErrorLogSumEventArgs, Task> OnReadRequest;
        public event Func<object, List<WebErrorLogSum>, Task> OnReadResponse;
        public event Func<object, List<WebErrorLogSum>, Task> OnNewError;
        #endregion region
        
        #region Isendable Entities
        /// <summary>
        /// The initializer matches the attribute, so a serialiser that honours
        /// DefaultValueAttribute may omit Accounting and still read it back.
        /// </summary>
        [DefaultValue(ENSource.Accounting)]
        public ENSource Source { get; set; } = ENSource.Accounting;
        public Guid Guid { get; set; }
        public string Version { get; set; } = "";
        public string ClassName { get; set; } = "";
        public string FuncName { get; set; } = "";
        public int HashAll { get; set; }
        public short Status { get; set; }
        #endregion region
        
        #region IErrorLog
        public string ExceptionType { get; set; }
        private string _exceptionMessage = "";
        /// <summary>
        /// The getter normalises line endings to CRLF in three steps. For example, "a\rb\nc"
        /// becomes "a\nb\nc" after the first two replaces, then "a\r\nb\r\nc". Turning CRLF into LF
        /// first keeps existing CRLF from doubling into "\r\r\n". A null message returns null, and
        /// the setter stores the raw text.
        /// </summary>
        public string ExceptionMessage
        {
            get
            {
                try
                {
                    return _exceptionMessage?.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return "this msg from property catch value is null";
                }
            }
            set
            {
                _exceptionMessage = value;
            }
        }
        public string Description { get; set; }
        public DateTime FirstLogTime { get; set; }
        internal bool Reported { get; set; }
        public int Count { get; set; }
        public List<WebErrorLog> Errors { get; set; }
        public List<WebErrorStateChanges> StateChanges { get; set; }
        public short DepId { get; set; }
        public Priority Priority { get; set; }
        /// <summary>
        /// The new modifier hides the base IsDisposed; the result is true if either the base or
        /// this class's Dispose has run.
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public new bool IsDisposed => base.IsDisposed || _isDisposed;
        #endregion region

        #region GenerateReadRequest        
        /// <summary>
        /// Packs the state, time window, sources (null stays null), hash list and a row limit
        /// (default 100) into Args[1], with Args[0] repeating the action code. Errors are logged
        /// and rethrown, unlike GenerateReadResponse, which returns null.
        /// </summary>
        public static Packet GenerateReadRequest(short state, DateTime min, DateTime max, IEnumerable<ENSource> sources, string HashList, short top = 100)
        {
            using var jaeger = new JaegerMonitor();
            try
            {
                return new Packet(PacketType.ErrorHandleSum, (short)ErrorLogSumActions.ReadRequest, null, new List<string>() { ((short)ErrorLogSumActions.ReadRequest).ToString(), new ErrorLogSumEventArgs() {State = state, Min = min, Max = max, Top = top, Sources = sources?.ToList(), HashList = HashList }.ToStringJson() }.ToArray());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw; 
            }
        }

        /// <summary>
        /// Uses its own action code, yet DataReceived routes it to the same OnReadRequest event as
        /// the filter request.
        /// </summary>
        public static Packet GenerateReadByModifiedRequest(DateTime date)
        {
            using var jaeger = new JaegerMonitor();
            try
            {
                return new Packet(PacketType.ErrorHandleSum, (short)ErrorLogSumActions.ReadByModifiedRequest, null, new List<string>() { ((short)ErrorLogSumActions.ReadByModifiedRequest).ToString(), new ErrorLogSumEventArgs() { Modified = date }.ToStringJson() }.ToArray());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Uses the same ReadRequest action as the filter overload; only Id is set in the
        /// arguments.
        /// </summary>
        public static Packet GenerateReadRequest(int id)
        {
            using var jaeger = new JaegerMonitor();
            try
            {
                return new Packet(PacketType.ErrorHandleSum, (short)ErrorLogSumActions.ReadRequest, null, new List<string>() { ((short)ErrorLogSumActions.ReadRequest).ToString(), new ErrorLogSumEventArgs() { Id = id }.ToStringJson() }.ToArray());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        #endregion
        #region GenerateReadResponse
        /// <summary>
        /// A null or empty list throws NullReferenceException. Otherwise GeneratePackets splits the
        /// items into ReadResponse packets, and any failure is logged and returns null.
        /// </summary>
        public static List<Packet> GenerateReadResponse(List<IErrorLogSum> items)
        {
            if (items == null || items.Count() <= 0)
            {
                throw new NullReferenceException();
            }
            using var jaeger = new JaegerMonitor();
            try
            {
                return items?.GeneratePackets(PacketType.ErrorHandleSum, (short)ErrorLogSumActions.ReadResponse, null, false, null, 0, true, "");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        #endregion

        #region GenerateNewError
        /// <summary>
        /// Builds one packet whatever the list size: the serialised list is the contents and Args
        /// holds only the action code. Any exception is logged and rethrown.
        /// </summary>
        public static Packet GenerateNewError(List<IErrorLogSum> items)
        {
            using var jaeger = new JaegerMonitor();
            try
            {
                return new Packet(PacketType.ErrorHandleSum, (short)ErrorLogSumActions.NewError, items.ToBytesJson(), new List<string>() { ((short)ErrorLogSumActions.NewError).ToString() }.ToArray());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw; 
            }
        }

        #endregion

        #region Isendable

        /// <summary>
        /// Action codes with no named member print as numbers; "Error(n)" is returned only if the
        /// conversion throws.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                return ((ErrorLogSumActions)action).ToString();
            }
            catch(Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }

        public string GetPacketActionName(short action)
        {
            try
            {
                return Utilities.GetDisplay((ErrorLogSumActions)action);
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }
        #endregion

        /// <summary>
        /// Request branches deserialise their arguments from Args[1] and attach the connection.
        /// Response and new-error branches decode PacketContents into a list of WebErrorLogSum and
        /// pass only that list to the event. Unlisted actions do nothing. Cancellation propagates,
        /// while other exceptions are logged.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using var jaeger = new JaegerMonitor();
            try
            {
                switch ((ErrorLogSumActions)pack.PacketActions)
                {
                    case ErrorLogSumActions.ReadRequest:
                        var errLogSumReadEventArg = pack.Args[1].FromJson<ErrorLogSumEventArgs>();
                        errLogSumReadEventArg.ConnectionUniqueId = ConnectionUniqueId;
                        errLogSumReadEventArg.Connection = connection;
                        await Utilities.RaiseEvent(OnReadRequest, this, errLogSumReadEventArg, connection.cancellationToken);

                        break;
                    case ErrorLogSumActions.ReadByModifiedRequest:
                        // Decoded and tagged the same way as ReadRequest; only the argument fields
                        // differ.
                        var arg = pack.Args[1].FromJson<ErrorLogSumEventArgs>();
                        arg.Connection = connection;
                        arg.ConnectionUniqueId = ConnectionUniqueId;
                        await Utilities.RaiseEvent(OnReadRequest, this, arg, connection.cancellationToken);
                        break;
                    case ErrorLogSumActions.ReadResponse:
                        var readLogSumRes = pack.PacketContents.FromJson<List<WebErrorLogSum>>();
                        await Utilities.RaiseEvent(OnReadResponse, this, readLogSumRes, connection.cancellationToken);

                        break;
                    case ErrorLogSumActions.NewError:
                        var newErrRes = pack.PacketContents.FromJson<List<WebErrorLogSum>>();
                        await Utilities.RaiseEvent(OnNewError, this, newErrRes, connection.cancellationToken);
                        break;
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

        #region Dispose;
        public override void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// Guarded by this class's own flag, so repeated calls do nothing. It clears the three
        /// events and drops the Errors list reference. The base class's dispose state is not
        /// changed here.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            try
            {
                if (_isDisposed)
                {
                    return;
                }
                _isDisposed = true;
                if (OnReadRequest!= null)
                    OnReadRequest = null;
                if (OnReadResponse != null)
                    OnReadResponse = null;
                if (OnNewError != null)
                    OnNewError = null;
                Errors = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion
    }
}
