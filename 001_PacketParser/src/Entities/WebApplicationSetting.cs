/*
 * Carries a named setting as a Name/Val pair and turns settings into ApplicationSetting packets
 * and back. Each static Generate method builds outgoing packets inside a JaegerMonitor scope and
 * logs and rethrows any failure it catches. Packets cover read requests, read responses, save
 * requests, save responses and resets. As a receiver, an instance's DataReceived maps an incoming
 * packet's action to at most one of five async events, so subscribers must attach before packets
 * arrive. Dispose marks the instance dead and detaches every handler, and after that DataReceived
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using PacketParser.Entities.Interfaces;
using INpDisposable = PacketParser.Entities.Interfaces.INpDisposable;
using Newtonsoft.Json;
using PacketParser.EventArgs;

namespace PacketParser.Entities
{
    /// <summary>
    /// عملیات کامند : روی شماره پکت انجام ميشود
    /// حالا 1- «ذخيره سازي پکت تنظيمات» 2- «پاسخ ذخيره سازي پکت تنظيمات» 5- «درخواست خواندن پکت تنظيمات» 6- «پاسخ خواندن پکت تنظيمات»
    /// </summary>
    [Serializable]
    public class WebApplicationSetting : IApplicationSetting, IReceiver, INpDisposable
	{
		const int ChunckSizeKB = 100;

		/// <summary>
		/// Raised by DataReceived for a ReadRequest packet, with args parsed from the packet's
		/// second argument. The other events receive args built around the whole packet.
		/// </summary>
		public event Func<object, AppSettingsReadEventArgs, Task> OnReadRequest;
		public event Func<object, ConnectionEventArgs<WebApplicationSetting>, Task> OnReadResponse;
		public event Func<object, ConnectionEventArgs<WebApplicationSetting>, Task> OnSaveRequest;
		public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
		/// <summary>
		/// Raised in place of OnReadResponse when an incoming ReadResponse packet has IsSynced set.
		/// </summary>
		public event Func<object, ConnectionEventArgs<WebApplicationSetting>, Task> OnSync;
		public string Name { get; set; } = "";
		public string Val { get; set; } = "";
		public ServerStatusForClient ServerStatus { get; set; } = ServerStatusForClient.Delivered;
        public DateTime Modified { get; set; }

        
        /// <summary>
        /// Builds one packet. Its args are the action code as text, followed by serialized read
        /// args for part 0 of 1 with an empty reference id and the given modified time. The
        /// receiving DataReceived parses index 1 with FromJson, so this order must stay.
        /// </summary>
        public static Packet GenerateReadRequest(int requestedUId, DateTime modified)
        {
	        using (new JaegerMonitor())
	        {
		        try
		        {
			        List<string> argsL;
			        var args = (argsL = new List<string>
					        {
						        ((short) AppSettingsActions.ReadRequest).ToString(),
						        new AppSettingsReadEventArgs
						        {
							        Modified = modified,
							        Part = 0,
							        TotalParts = 1,
							        PacketReferenceId = Guid.Empty
						        }.ToString()
					        }
				        ).ToArray();
			        return new Packet(PacketType.ApplicationSetting, (short)AppSettingsActions.ReadRequest, null, args, 0, 1, Guid.NewGuid(), false, 0, "", 300000);
		        }
		        catch (Exception ep) { WebErrorLog.ErrorLogInstance.StartLog(ep); throw; }
	        }
        }
        /// <summary>
        /// Null or empty input throws NullReferenceException before tracing starts, so it is
        /// neither traced nor logged. Otherwise the settings become ReadResponse packets with
        /// isSync passed through, and any failure is logged and rethrown.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebApplicationSetting> items, bool isSync = false)
        {
	        if (items == null || items.Count() <= 0)
            {
                throw new System.NullReferenceException();
            }

	        using (new JaegerMonitor())
	        {
		        try { return items?.GeneratePackets(PacketType.ApplicationSetting, (short)AppSettingsActions.ReadResponse, null, isSync, null, 0, true); }
		        catch (Exception ep) { WebErrorLog.ErrorLogInstance.StartLog(ep); throw; }
	        }
        }

        /// <summary>
        /// A null argument returns null through the null-conditional call instead of throwing.
        /// Other failures are logged and rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebApplicationSetting> settings)
		{
            using (new JaegerMonitor())
            {
                try { return settings?.GeneratePackets(PacketType.ApplicationSetting, (short)AppSettingsActions.SaveRequest, null, false, null, 0, false); }
                catch (Exception ep) { WebErrorLog.ErrorLogInstance.StartLog(ep); throw; }
            }
        }

        /// <summary>
        /// Works like GenerateSaveRequest, but for SaveResponse items under the SaveResponse
        /// action. Null input likewise returns null.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
		{
            using (new JaegerMonitor())
            {
                try { return responses?.GeneratePackets(PacketType.ApplicationSetting, (short)AppSettingsActions.SaveResponse, null, false, null, 0, false); }
                catch (Exception ep) { WebErrorLog.ErrorLogInstance.StartLog(ep); throw; }
            }
        }
        /// <summary>
        /// DataReceived ignores Reset on arrival, so these packets raise no event in this class.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebApplicationSetting> settings)
		{
            using (new JaegerMonitor())
            {
                try { return settings?.GeneratePackets(PacketType.ApplicationSetting, (short)AppSettingsActions.Reset, null, false, null, 0, true); }
                catch (Exception ep) { WebErrorLog.ErrorLogInstance.StartLog(ep); throw; }
            }
        }

		#region Implement IReceiver
		/// <summary>
		/// On failure it logs and returns a marker instead of throwing, so callers get text rather
		/// than an exception. For example, action 3 gives Error(3).
		/// </summary>
		public string GetPacketActionName(short action)
		{
			try
			{
				return Utilities.GetDisplay((AppSettingsActions)action);
			}
			catch (Exception ep)
			{
				WebErrorLog.Instance.StartLog(ep);
				return $"Error({action})";
			}
		}

        /// <summary>
        /// Casting an undefined number to an enum does not throw, and Enum.ToString then yields the
        /// number itself, so 42 gives "42". The catch covers any other failure.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                return ((AppSettingsActions)action).ToString();
            }
            catch (Exception ep)
            {
				WebErrorLog.Instance.StartLog(ep);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// Use after Dispose is rejected before any tracing starts.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

			// The using has no braces, so the monitor scope spans the whole try and both catches.
			// Cancellation through connection.cancellationToken reaches the caller. Any other
			// exception, including one thrown by a handler, is logged and swallowed.
			using (new JaegerMonitor())
            try
            {
				// Default, Sign4Sync, InSync and Reset leave the switch without raising any event.
				switch ((AppSettingsActions)pack.PacketActions)
				{
					default:
						break;

					case AppSettingsActions.SaveRequest:
						var argsS = new ConnectionEventArgs<WebApplicationSetting>(pack, ConnectionUniqueId, connection);
						await Utilities.RaiseEvent(OnSaveRequest, this, argsS, connection.cancellationToken);
						break;
					case AppSettingsActions.SaveResponse:

						var argsSR = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
						await Utilities.RaiseEvent(OnSaveResponse, this, argsSR, connection.cancellationToken);
						break;
					case AppSettingsActions.ReadRequest:
						// Index 1 holds the JSON written by GenerateReadRequest. A shorter Args or
						// malformed JSON throws here and is logged by the catch, and then no
						// handler runs.
						var argsRR = pack.Args[1].FromJson<AppSettingsReadEventArgs>();
						// Connection details come from the transport, not the packet, so they are
						// set after parsing.
						argsRR.ConnectionUniqueId = ConnectionUniqueId;
						argsRR.Connection = connection;
						await Utilities.RaiseEvent(OnReadRequest, this, argsRR, connection.cancellationToken);
						break;
					case AppSettingsActions.ReadResponse:
						var argsR = new ConnectionEventArgs<WebApplicationSetting>(pack, ConnectionUniqueId, connection);
						if (pack.IsSynced)
						{
							await Utilities.RaiseEvent(OnSync, this, argsR, connection.cancellationToken);
						}
						else
						{
							await Utilities.RaiseEvent(OnReadResponse, this, argsR, connection.cancellationToken);
						}

						break;
					case AppSettingsActions.Sign4Sync:
					case AppSettingsActions.InSync:
					case AppSettingsActions.Reset:
						break;
				}
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ep) { WebErrorLog.ErrorLogInstance.StartLog(ep); }
        }
        #endregion
		/// <summary>
		/// Excluded from XML and JSON, so a serialized copy never carries the flag and a
		/// deserialized instance starts undisposed.
		/// </summary>
		[XmlIgnore]
		[JsonIgnore]
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Repeated calls return at once because the flag is set first. Every event is then
        /// cleared, so subscribers are no longer referenced and receive nothing more.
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
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
    }
}
