/*
 * Tracks the state of one live connection: who is connected (user, department and customer
 * identifiers), where from, the client version, byte counters with readable text, the compression
 * mode and a cancellation source tied to the connection's lifetime. The constructor that takes a
 * token links the connection's source to that outer token, so cancelling the outer token also
 * cancels cancellationToken. The parameterless constructor creates an independent source. Dispose
 * takes effect once: it raises OnDisposed, clears the identifying fields and disposes the token
 * sources. The Source and Guid setters enforce rules and throw on an invalid assignment.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PacketParser.EventArgs;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    public class ConnectionData : Serializable<ConnectionData> , IDisposable
    {
        /// <summary>
        /// Set by the first Dispose call. Later calls return early, so OnDisposed fires at most
        /// once.
        /// </summary>
        private bool _isDisposed;
        protected CancellationTokenSource _connectionToken;
        protected CancellationTokenSource _syncToken;

        public event Func<Object, System.EventArgs, Task> OnDisposed;
        public DateTime ConnectionStartTime { get; set; } = DateTime.Now;

        public ConnectionData(CancellationToken cancellationToken, WebContextHolder context)
        {
            _connectionToken = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            Context = context;
        }
        public ConnectionData()
        {
            _connectionToken = new CancellationTokenSource();
        }
        public override void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// The flag is set before OnDisposed is raised, so a handler that calls Dispose again
        /// returns at once. Handlers are cleared after firing so they are no longer referenced.
        /// Identifying fields are reset before the token sources are disposed, and then the base
        /// class is disposed. Exceptions are logged and swallowed, so the object stays flagged as
        /// disposed even if cleanup stopped part way.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            using (new JaegerMonitor($"Dispose"))
            {
                try
                {
                    if (_isDisposed)
                        return;
                    _isDisposed = true;
                    if (OnDisposed != null)
                    {
                        OnDisposed.RaiseEvent(this, new System.EventArgs());
                        OnDisposed = null;
                    }
                    Source = ENSource.None;
                    UserId = 0;
                    UserAccGuid = System.Guid.Empty;
                    UserDepGuid = System.Guid.Empty;
                    DepId = 0;
                    CustomerTafsilGuid = System.Guid.Empty;
                    UserAccId = 0;
                    HashId = 0;
                    LkSerial = 0;
                    Ip = "";
                    AndroidIme = 0;
                    Version = "";
                    _connectionToken?.Dispose();
                    _syncToken?.Dispose();
                    base.Dispose(disposing);
                    return;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }
        [JsonIgnore]
        [XmlIgnore]
        public new bool IsDisposed {
            get
            {
                return _isDisposed || base.IsDisposed;
            }
        }
        private ENSource source;
        public ENSource Source
        {
            get
            {
                return source;
            }
            // Rejects WordPressDebug by throwing. Any other value is stored, including the None
            // that Dispose assigns.
            set
            {
                if (value == ENSource.WordPressDebug)
                    throw new Exception("connection source fill with wordpress debug!!!!!!");
                source = value;
            }
        }
        public int UserId { get; set; }
        public Guid UserAccGuid { get; set; }
        public Guid UserDepGuid { get; set; }
        public short DepId { get; set; }
        public Guid CustomerTafsilGuid { get; set; }
        public short UserAccId { get; set; }
        public long TotalSendBytes { get; set; }
        public long TotalRecivedBytes { get; set; }
        /// <summary>
        /// The setters of both display properties are empty, so assigned values are discarded and
        /// the text is always recomputed from the byte counter.
        /// </summary>
        public string TotalSendForDisplay
        {
            get
            {
                return FormatBytes(TotalSendBytes); ;
            }
            set { }
        }
        public string TotalRecivedForDisplay
        {
            get
            {
                return FormatBytes(TotalRecivedBytes);
            }
            set { }
        }
        [XmlIgnore]
        [JsonIgnore]
        public CancellationToken cancellationToken
        {
            get
            {
                return _connectionToken.Token;
            }
        }

        public long HashId { get; set; }
        private string _guid;
        public string Guid
        {
            get
            {
                return _guid;
            }
            // While the stored value is null, empty or the text of Guid.Empty, any value is
            // accepted. After that, only the same value may be assigned, and a different one
            // throws InvalidOperationException. For example, once "a" is stored, setting "a" again
            // succeeds and setting "b" throws.
            set
            {
                if (!string.IsNullOrEmpty(_guid) &&
                    _guid != System.Guid.Empty.ToString() && value != _guid
                    )
                    throw new InvalidOperationException(string.Concat("connection UniqueId cannot change from(", _guid, ") to (", value, ")"));
                _guid = value;
            }
        }
        public long LkSerial { get; set; }
        public string Ip { get; set; }
        public long AndroidIme { get; set; }
        public string Version { get; set; }
        public Guid DbGuid { get; set; }
        public short ClientVersion { get; set; }


        #region Ziper
        public ENCompressedMode CompressedMode { get; set; }
        #endregion


        [XmlIgnore]
        [JsonIgnore]
        public WebContextHolder Context { get; set; }
        [JsonIgnore]
        [XmlIgnore]
        public string ContextGuid {
            // Reads Context.Guid directly, so Context must be assigned first; the parameterless
            // constructor leaves it unset.
            get
            {
                return Context.Guid;
            }
        }

        /// <summary>
        /// Picks the unit by threshold: under 1024 gives whole bytes, under 1048576 gives
        /// kilobytes, and anything larger gives megabytes. Values are rounded to two decimals and
        /// '.' is replaced by '/'. For example, 500 gives "500Bytes", and 1536 gives 1.5, printed
        /// "1/5Kb" where the culture writes '.' as the decimal separator. On an exception it logs
        /// the input and returns "".
        /// </summary>
        private string FormatBytes(long sizeInBytes)
        {
            try
            {
                if (sizeInBytes < 1024)//byte
                    return sizeInBytes.ToString() + "Bytes";
                if (sizeInBytes < 1048576)
                    return Math.Round(sizeInBytes / 1024.0, 2).ToString().Replace('.', '/').Replace("/00", "") + "Kb";
                return Math.Round(sizeInBytes / 1024.0 / 1024, 2).ToString().Replace('.', '/').Replace("/00", "") + "Mb";
            }
            catch(Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"InputData:{sizeInBytes}");
            }
            return "";
        }
    }
}
