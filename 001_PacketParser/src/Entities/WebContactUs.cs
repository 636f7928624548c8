/*
 * Holds one contact entry (name, phones, address, subject, message and further personal fields)
 * and turns entries into ContactUs packets and back. The static Generate methods build outgoing
 * packets for read requests, read responses, save requests, save responses and resets inside a
 * JaegerMonitor scope. An instance's DataReceived routes incoming packets by action to at most one
 * of five async events. Dispose marks the instance dead and detaches every handler, and after that
 * DataReceived throws. Guid, DateM and Modified are stamped when an instance is created, and
 * DateSh is derived from DateM rather than stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using BLL = PacketParser.BusinessLayer;
using Serilog;
using PacketParser.Entities.Interfaces;
using Newtonsoft.Json;
using PacketParser.EventArgs;
using INpDisposable = PacketParser.Entities.Interfaces.INpDisposable;

namespace PacketParser.Entities
{
	/// <summary>
	/// عملیات کامند : روی شماره پکت انجام ميشود
	/// حالا 1- «درخواست ویرایش » 2- «پاسخ ویرایش» 5- «درخواست خواندن پکت تماس با ما» 6- «پاسخ خواندن پکت تماس با ما» 
	/// </summary>
	public class WebContactUs : Serializable<WebContactUs>, IContactUs
	{
		const int ChunckSizeKB = 100;

		#region Props

		/// <summary>
		/// نام
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// نام خانوادگی
		/// </summary>
		public string Family { get; set; }

		/// <summary>
		/// شماره فکس
		/// </summary>
		public string Fax { get; set; }

		/// <summary>
		/// شماره تماس
		/// </summary>
		public string Tel { get; set; }

		/// <summary>
		/// شماره موبایل
		/// </summary>
		public string Mob { get; set; }

		/// <summary>
		/// آدرس
		/// </summary>
		public string Address { get; set; }

		/// <summary>
		/// ایمیل
		/// </summary>
		public string Email { get; set; }

		/// <summary>
		/// متن پیام
		/// </summary>
		public string Message { get; set; }

		/// <summary>
		/// عنوان
		/// </summary>
		public string Subject { get; set; }
		

		/// <summary>
		/// Computed from DateM on every read and excluded from XML and JSON. Only DateM is stored,
		/// and a change to DateM shows here at once.
		/// </summary>
		[XmlIgnore, JsonIgnore]
		public string DateSh => Calendar.MiladiToCalture(DateM);

        
        public string CodeMeli { get; set; }

        public string Zip { get; set; }

        public DateTime? DateBirth { get; set; }

        public string Ostan { get; set; }

        public string Shahrestan { get; set; }

        public string Shoghl { get; set; }

        public string Senf { get; set; }

        public string Tel2 { get; set; }

        public string Mob2 { get; set; }

        public string WebSite { get; set; }

        public string NahveAshnaee { get; set; }

        public string Tahsilat { get; set; }

        public string Description { get; set; }

        public string SabegheKari { get; set; }
		#endregion

		#region IReceiver Implement

		/// <summary>
		/// Raised for a ReadRequest packet with args parsed from its second argument. The other
		/// events get args wrapping the whole packet.
		/// </summary>
		public event Func<object, ContactUsReadEventArgs, Task> OnReadRequest;
		public event Func<object, ConnectionEventArgs<WebContactUs>, Task> OnReadResponse;
		public event Func<object, ConnectionEventArgs<WebContactUs>, Task> OnSaveRequest;
		public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
		/// <summary>
		/// Raised instead of OnReadResponse when the incoming ReadResponse packet has IsSynced set.
		/// </summary>
		public event Func<object, ConnectionEventArgs<WebContactUs>, Task> OnSync;


		/// <summary>
		/// Produces one packet whose args are the action code as text, then serialized read args
		/// carrying only the modified time. DataReceived parses index 1 back, so the order must
		/// stay.
		/// </summary>
		public static Packet GenerateReadRequest(DateTime modified)
		{
			using (new JaegerMonitor())
			{
				try
				{
					List<string> argsL;
					var args = (argsL = new List<string>
							{
								((short) ContactUsActions.ReadRequest).ToString(),
								new ContactUsReadEventArgs()
								{
									Modified = modified
								}.ToString()
							}
						).ToArray();
					return new Packet(PacketType.ContactUs, (short)ContactUsActions.ReadRequest, null, args, 0, 1, Guid.NewGuid(), false, 0, "", 300000);
				}
				catch (Exception ep) { WebErrorLog.ErrorLogInstance.StartLog(ep); throw; }
			}
		}
		/// <summary>
		/// Null or empty input throws NullReferenceException before tracing begins. After that, a
		/// failure in GeneratePackets is logged and returns null instead of rethrowing, so callers
		/// must handle a null list.
		/// </summary>
		public static List<Packet> GenerateReadResponse(IEnumerable<WebContactUs> contacts, bool isSync = false)
		{
			if (contacts == null || contacts.Count() <= 0)
			{
				throw new System.NullReferenceException();
			}

			using (new JaegerMonitor())
			{
				try
				{
					if (contacts == null || !contacts.Any())
					{
						return null;
					}

					return contacts?.GeneratePackets(PacketType.ContactUs, (short)ContactUsActions.ReadResponse, null, isSync, null, 0, true);
				}
				catch (Exception ep) { WebErrorLog.ErrorLogInstance.StartLog(ep); return null; }
			}
		}

		/// <summary>
		/// The null-or-empty check sits inside the try, so the NullReferenceException it raises is
		/// logged before being rethrown. Valid input becomes SaveRequest packets.
		/// </summary>
		public static List<Packet> GenerateSaveRequest(IEnumerable<WebContactUs> contacts)
		{
			using (new JaegerMonitor())
			{
				try
				{
					if (contacts == null || !contacts.Any())
					{
						throw new NullReferenceException();
					}

					return contacts?.GeneratePackets(PacketType.ContactUs, (short)ContactUsActions.SaveRequest, null, false, null, 0, false);
				}
				catch (Exception ep) { WebErrorLog.ErrorLogInstance.StartLog(ep); throw; }
			}
		}

		/// <summary>
		/// Same rule as GenerateSaveRequest: null or empty responses raise NullReferenceException,
		/// which is logged and rethrown.
		/// </summary>
		public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
		{
			using (new JaegerMonitor())
			{
				try
				{
					if (responses == null || responses.Count() <= 0)
                    {
                        throw new System.NullReferenceException();
                    }
					return responses?.GeneratePackets(PacketType.ContactUs, (short)ContactUsActions.SaveResponse, null, false, null, 0, false);
				}
				catch (Exception ep) { WebErrorLog.ErrorLogInstance.StartLog(ep); throw; }
			}
		}

		/// <summary>
		/// Rejects null or empty input the same way as the save generators. DataReceived ignores
		/// Reset on arrival, so these packets raise no event in this class.
		/// </summary>
		public static List<Packet> GenerateReset(IEnumerable<WebContactUs> contacts)
		{
			using (new JaegerMonitor())
			{
				try
				{
					if (contacts == null || contacts.Count() <= 0)
                    {
                        throw new System.NullReferenceException();
                    }
					return contacts?.GeneratePackets(PacketType.ContactUs, (short)ContactUsActions.Reset, null, false, null, 0, true);
				}
				catch (Exception ep) { WebErrorLog.ErrorLogInstance.StartLog(ep); throw; }
			}
		}

        /// <summary>
        /// An undefined number cast to the enum does not throw, and ToString returns the digits, so
        /// 42 gives "42". Other failures are logged and yield a marker such as Error(42).
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            
            try
            {
                return ((ContactUsActions)action).ToString();
            }
            catch (Exception ep)
            {
				WebErrorLog.Instance.StartLog(ep);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// If GetDisplay throws, the error is logged and the caller receives a marker like Error(5)
        /// for action 5 instead of an exception.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return Utilities.GetDisplay((ContactUsActions)action);
            }
            catch (Exception ep)
            {
				WebErrorLog.Instance.StartLog(ep);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// Rejects use after Dispose before tracing starts. The braceless using keeps the monitor
        /// scope around the whole try and its catches. Cancellation through
        /// connection.cancellationToken reaches the caller, while any other exception, including
        /// one from a handler, is logged and swallowed.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
		{
			if (IsDisposed)
			{
				throw new ObjectDisposedException(GetType().Name);
			}

			using (new JaegerMonitor())
			try
			{
				// Default, Sign4Sync, InSync and Reset raise nothing.
				switch ((ContactUsActions)pack.PacketActions)
				{
					default:
						break;
					case ContactUsActions.SaveRequest:
						var argsS = new ConnectionEventArgs<WebContactUs>(pack, ConnectionUniqueId, connection);
						await Utilities.RaiseEvent(OnSaveRequest, this, argsS, connection.cancellationToken);
						break;
					case ContactUsActions.SaveResponse:

						var argsSR = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
						await Utilities.RaiseEvent(OnSaveResponse, this, argsSR, connection.cancellationToken);
						break;
					case ContactUsActions.ReadRequest:
						// Index 1 holds the JSON from GenerateReadRequest. Missing or malformed
						// args throw here, are logged by the catch, and no handler runs.
						var argsRR = pack.Args[1].FromJson<ContactUsReadEventArgs>();
						// The connection comes from the transport, not the packet, so it is
						// attached after parsing.
						argsRR.ConnectionUniqueId = ConnectionUniqueId;
						argsRR.Connection = connection;
						await Utilities.RaiseEvent(OnReadRequest, this, argsRR, connection.cancellationToken);
						break;
					case ContactUsActions.ReadResponse:
						var argsR = new ConnectionEventArgs<WebContactUs>(pack, ConnectionUniqueId, connection);
						if (pack.IsSynced)
						{
							await Utilities.RaiseEvent(OnSync, this, argsR, connection.cancellationToken);
						}
						else
						{
							await Utilities.RaiseEvent(OnReadResponse, this, argsR, connection.cancellationToken);
						}

						break;
					case ContactUsActions.Sign4Sync:
					case ContactUsActions.InSync:
					case ContactUsActions.Reset:
						break;
				}
			}
			catch (OperationCanceledException) { throw; }
			catch (Exception ep) { WebErrorLog.ErrorLogInstance.StartLog(ep); }
		}

		#endregion
		/// <inheritdoc />
		public ServerStatusForClient ServerStatus { get; set; }
		public DateTime? DeliveryDate { get; set; }
		public int DeliveryId { get; set; }
		public string DeliveryMessage { get; set; }
		public string DeliveryShortMessage { get; set; }
		public string HostRefrenced { get; set; }
		/// <summary>
		/// Excluded from XML and JSON, so a deserialized copy always starts undisposed.
		/// </summary>
		[JsonIgnore, XmlIgnore]
		public bool IsDisposed { get; private set; }

		/// <summary>
		/// Setting the flag first makes repeated calls return at once. Clearing every event drops
		/// all subscriber references, so no handler runs again.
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
            catch (Exception ep)
            {
				WebErrorLog.ErrorLogInstance.StartLog(ep);
            }
        }

		#region Ext Props


		/// <summary>
		/// Set to the local time at construction, and a deserializer that supplies a value
		/// overwrites it. DateSh reads from this value.
		/// </summary>
		public DateTime DateM { get; set; } =DateTime.Now;

		

		

		public string Ip { get; set; } = "";


		public TypeContact Type { get; set; } = TypeContact.CallUS;
		/// <summary>
		/// DefaultValue(true) matches the initializer. Keep them equal, because a serializer that
		/// skips default values relies on the initializer to restore true.
		/// </summary>
		[DefaultValue(true)] public bool Jensiat { get; set; } = true;

		#endregion

		/// <summary>
		/// Each new instance gets a fresh Guid, which deserialization replaces when a stored value
		/// is present.
		/// </summary>
		public Guid Guid { get; set; } = Guid.NewGuid();

		/// <inheritdoc />
		public DateTime Modified { get; set; } = DateTime.Now;

		/// <summary>
		/// As with Jensiat, the attribute and the initializer must agree so that an omitted value
		/// reads back as true.
		/// </summary>
		[DefaultValue(true)]
		public bool Status { get; set; } = true;
	}
}
