/*
 * A personnel leave request that is both a serializable record and a packet receiver. The static
 * API helpers first look up the department password through DepClient. They then either post one
 * record to the "SaveBytes" endpoint, or get a token and read the "GetAll" list with filters sent
 * as headers. The Generate methods wrap records or save responses into packets tagged with the
 * PersonLeave traffic type and an AttPersonLeaveActions code. DataReceived maps an incoming
 * packet's action back to that enum and raises the matching event. Dispose clears every handler
 * and sets IsDisposed, after which DataReceived throws.
 */
using Newtonsoft.Json;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.DepartmentApiModel;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Attendance;
using PacketParser.Models;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities.Attendance
{
	public class WebAttPersonLeave : Serializable<WebAttPersonLeave>, IAttPersonLeave, IReceiver
	{

		#region Events

		public event Func<object, EventArgs.HesabKolReadEventArgs, System.Threading.Tasks.Task> OnReadRequest;
		public event Func<object, EventArgs.ConnectionEventArgs<WebAttPersonLeave>, Task> OnReadResponse;
		public event Func<object, EventArgs.ConnectionEventArgs<WebAttPersonLeave>, System.Threading.Tasks.Task> OnSaveRequest;
		public event Func<object, EventArgs.SaveResponseEventArgs, System.Threading.Tasks.Task> OnSaveResponse;
		public event Func<object, EventArgs.ConnectionEventArgs<WebAttPersonLeave>, Task> OnSync;
		#endregion
		#region Enums

		/// <summary>
		/// These values are the action codes carried in pack.PacketActions; 3 and 4 are skipped.
		/// DataReceived has no case for Reset or DeleteRequest, so packets with those codes are
		/// ignored.
		/// </summary>
		public enum AttPersonLeaveActions:int
		{
			[PersianNameAttribute.PersianName("نامشخص")]
			Unknown = 0,
			[PersianNameAttribute.PersianName("درخواست ذخیره")]
			SaveRequest = 1,
			[PersianNameAttribute.PersianName("پاسخ به درخواست ذخیره")]
			SaveResponse = 2,
			[PersianNameAttribute.PersianName("درخواست خواندن")]
			ReadRequest = 5,
			[PersianNameAttribute.PersianName("سینک")]
			ReadResponse = 6,
			[PersianNameAttribute.PersianName("ریست")]
			Reset = 7,
			[PersianNameAttribute.PersianName("درخواست حذف")]
			DeleteRequest=8,
		}
		#endregion
		#region Privates

		/// <summary>
		/// Built once when the type is initialised; the endpoint names "SaveBytes" and "GetAll" are
		/// appended to it.
		/// </summary>
		private static string apiUrl = HttpHelpers.ApiUrl + "api/Attendance/PersonLeave/";
		#endregion

		#region Public Properties
		/// <summary>
		/// Excluded from both XML and JSON, so a deserialized copy always starts as not disposed.
		/// </summary>
		[XmlIgnore]
		[JsonIgnore]
		public bool IsDisposed { get; private set; }

		public Guid Guid { get; set; }

		public Guid PersonGuid { get; set; }

		public string PersonName { get; set; }

		public DateTime RequestDate { get; set; }

		public String Reason { get; set; }

		public DateTime DateFrom { get; set; }

		public DateTime DateTo { get; set; }

		public EnPersonLeaveType Type { get; set; }

		public EnPersonLeaveStatus Status { get; set; }

		/// <summary>
		/// An alias with no storage of its own: reading or writing it reads or writes Status.
		/// </summary>
		public EnPersonLeaveStatus LeaveStatus
		{
			get => Status;
			set
			{
				Status = value;
			}
		}

		public EnPersonLeaveKind Kind { get; set; }

		public String ManagerMessage { get; set; }

		public DateTime? ManagerDate { get; set; }

		public ServerStatusForClient ServerStatus { get; set; }

		public DateTime? DeliveryDate
		{
			get; set;
		}

		public Int32 DeliveryId { get; set; }

		public String DeliveryMessage { get; set; }

		public string DeliveryShortMessage { get; set; }

		public String HostRefrenced { get; set; }

		public DateTime Modified { get; set; }

		/// <summary>
		/// The explicit IHasStatus.Status always returns false, whatever the leave's own Status
		/// holds.
		/// </summary>
		bool IHasStatus.Status => false;

		#endregion

		#region Privates

		/// <summary>
		/// Errors never escape as exceptions: a failed department lookup, an unknown department or
		/// a caught exception all come back inside the returned result, and exceptions are also
		/// logged. On success it returns HttpHelpers' result directly, posted with a 15 * 1000 ms
		/// timeout.
		/// </summary>
		public static async Task<ReturnedSaveFuncInfo> PostToApiAsync(WebAttPersonLeave personInfo, string depUserName, CancellationToken token)
		{
			var result = new ReturnedSaveFuncInfo();
			try
			{
				var dep = await DepClient.GetAsync(depUserName, token);
				result.AddReturnedValue(dep);
				if (result.HasError) return result;
				// A lookup that succeeds but has no Data means the department user name is
				// unknown.
				if (dep.value?.Data == null)
				{
					result.AddError("دپارتمان مورد نظر معتبر نمی باشد");
					return result;
				}

				// The department's stored password becomes the credential for the post.
				var loginInfo = new LoginInfo
				{
					UserName = depUserName,
					Password = dep.value.Data.Pass,
					Source = ENSource.TimeAttendance
				};

				return await HttpHelpers.PostToApiAsync<bool, WebAttPersonLeave>(personInfo, apiUrl + "SaveBytes",
					loginInfo, null, 15 * 1000, 5, token: token);
			}
			catch (Exception ex)
			{
				Log.Error(ex, "");
				result.AddReturnedValue(ex);
			}

			return result;
		}

		/// <summary>
		/// Works in three steps, each returning early on error: get the department password, get a
		/// REST token with it, then GET the list. An optional person and status filter are sent as
		/// headers.
		/// </summary>
		public static async Task<ReturnedSaveFuncInfoWithValue<List<WebAttPersonLeave>>> GetAllAsync(Guid? personGuid,
			string depUserName, EnPersonLeaveStatus? status = null, CancellationToken token = default)
		{
			var result = new ReturnedSaveFuncInfoWithValue<List<WebAttPersonLeave>>();
			try
			{
				#region پسورد دپارتمان دریافت می شود

				var dep = await DepClient.GetAsync(depUserName, token);
				result.AddReturnedValue(dep);
				if (result.HasError) return result;
				if (dep.value?.Data == null)
				{
					result.AddError("دپارتمان مورد نظر معتبر نمی باشد");
					return result;
				}

				#endregion

				#region دریافت توکن

				var token1 = new RestTokenManagement(ENSource.TimeAttendance, depUserName, dep.value.Data.Pass);
				var getToken = await token1.GetToken(token);

				result.AddReturnedValue(getToken);
				if (result.HasError) return result;

				#endregion

				var headers = new Dictionary<string, string>();

				// The Authorization header is always sent, as an empty string when no token value
				// came back.
				headers.Add("Authorization", getToken.value ?? "");
				// A null or Guid.Empty person adds no PersonGuid header, so the server gets no
				// person filter. Status is sent as its numeric short value; for example, an enum
				// value of 2 becomes "2".
				if((personGuid ?? Guid.Empty) != Guid.Empty) headers.Add("PersonGuid", personGuid?.ToString() ?? "");
				if (status != null) headers.Add("Status", ((short)status).ToString());

				var res = await HttpHelpers.GetFromApi<List<WebAttPersonLeave>>(apiUrl + "GetAll", token,
					headers: headers, timeOutMilliSeconds: 15 * 1000);

				result.AddReturnedValue(res);
				if (result.HasError) return result;
				// This can be null when the response carried no Data, even though no error was
				// reported.
				result.value = res.value?.Data;
			}
			catch (Exception ex)
			{
				Log.Error(ex, "");
				result.AddReturnedValue(ex);
			}

			return result;
		}
		#endregion

		#region Methods
		/// <summary>
		/// A null or empty list throws NullReferenceException. The debug description lists
		/// "Guid/PersonGuid" pairs. Any failure is logged to WebErrorLog and then rethrown, so
		/// callers must handle it.
		/// </summary>
		public static List<Packet> GenerateSaveRequest(IEnumerable<WebAttPersonLeave> list, Int32 partitionId = 0)
		{
			using (new JaegerMonitor())
			{
				try
				{
					if (list == null || !list.Any())
						throw new NullReferenceException();

					var desc = Utilities.GenerateDebugDescription(list.Select(p=>$"{p.Guid}/{p.PersonGuid}"));
					return Utilities.GeneratePackets(list, (PacketType)Models.TrafficLiveType.PersonLeave,
						(short)WebAttPersonLeave.AttPersonLeaveActions.SaveRequest, partitionId: partitionId, debugDescription: desc);
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex);
					throw;
				}
			}
		}
		/// <summary>
		/// Same pattern as GenerateSaveRequest but with the SaveResponse code, and with no
		/// partition id passed, so the generator's default applies.
		/// </summary>
		public static List<Packet> GenerateSaveResponse(IEnumerable<EventArgs.SaveResponse> responses)
		{
			using (new JaegerMonitor())
			{
				try
				{
					if (responses == null || responses.Count() <= 0)
						throw new NullReferenceException();

					var desc = Utilities
						.GenerateDebugDescription(responses.Select(p => $"Guid:{p.Guid}/Success:{p.SaveResultStatus}/{p.Message}"));
					return Utilities.GeneratePackets(responses, (PacketType)Models.TrafficLiveType.PersonLeave,
						(short)WebAttPersonLeave.AttPersonLeaveActions.SaveResponse, debugDescription: desc);
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex);
					throw;
				}
			}
		}


		/// <summary>
		/// The empty check runs before the monitor is created, so an empty or null list throws.
		/// Unlike the save generators, any other failure is logged and null is returned, so callers
		/// must check for null. isSync is forwarded to the packet generator.
		/// </summary>
		public static List<Packet> GenerateReadResponse(IEnumerable<WebAttPersonLeave> items, bool isSync, int partitionId = 0)
		{
			if (items == null || items.Count() <= 0)
				throw new NullReferenceException();

			using (new JaegerMonitor())
			{
				try
				{
					if (items == null || items.Count() <= 0) throw new NullReferenceException();
					return Utilities.GeneratePackets(items, (PacketType)Models.TrafficLiveType.PersonLeave,
						(short)WebAttPersonLeave.AttPersonLeaveActions.ReadResponse, null, isSync, null, partitionId, true);

				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex);
					return null;
				}

			}
		}
		/// <summary>
		/// Can be called more than once: later calls return at once. Clearing the events drops
		/// references to all subscribers.
		/// </summary>
		public override void Dispose()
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
			catch (Exception ex)
			{
				Log.Error(ex, "");
			}
		}

		/// <summary>
		/// Throws ObjectDisposedException after Dispose. Every other exception, from a handler or
		/// from deserialization, is logged and swallowed, so the caller never sees it.
		/// </summary>
		public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
		{
			if (IsDisposed)
				throw new ObjectDisposedException(GetType().Name);

			using var monitor = new JaegerMonitor();
			try
			{
				switch ((AttPersonLeaveActions)pack.PacketActions)
				{
					case AttPersonLeaveActions.SaveRequest:
						// With no subscriber the packet is dropped without notice.
						if (OnSaveRequest == null) return;
						var saveRequestEvent = new EventArgs.ConnectionEventArgs<WebAttPersonLeave>(pack, ConnectionUniqueId, connection);
						await Utilities.RaiseEvent(OnSaveRequest, this, saveRequestEvent, connection.cancellationToken); break;
					case AttPersonLeaveActions.SaveResponse:
						if (OnSaveResponse == null) return;
						var saveResponseEvent = new EventArgs.SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
						await Utilities.RaiseEvent(OnSaveResponse, this, saveResponseEvent, connection.cancellationToken); break;
					case AttPersonLeaveActions.ReadRequest:
						if (OnReadRequest == null) return;
						// For this action the event arguments are deserialized from the JSON in
						// pack.Args[1], not built from the packet. The connection details are then
						// set on them by hand.
						var readEventR = Json.FromJson<EventArgs.HesabKolReadEventArgs>(pack.Args[1]);
						readEventR.ConnectionUniqueId = ConnectionUniqueId;
						readEventR.Connection = connection;
						await Utilities.RaiseEvent(OnReadRequest, this, readEventR, connection.cancellationToken); break;
					case AttPersonLeaveActions.ReadResponse:
						// The packet is dropped only when both events are unset. A synced packet
						// goes only to OnSync and an unsynced one only to OnReadResponse, so a
						// synced packet with only OnReadResponse subscribed is ignored.
						if (OnReadResponse == null && OnSync == null) return;
						var readEventS = new EventArgs.ConnectionEventArgs<WebAttPersonLeave>(pack, ConnectionUniqueId, connection);
						if (pack.IsSynced)
						{
							if (OnSync != null)
								await Utilities.RaiseEvent(OnSync, this, readEventS, connection.cancellationToken);
						}
						else if (OnReadResponse != null)
							await Utilities.RaiseEvent(OnReadResponse, this, readEventS, connection.cancellationToken);
						break;
				}

			}
			catch (Exception ex)
			{
				Log.Error(ex, "");
			}
		}

		/// <summary>
		/// Returns the display text for the action through Utilities.GetDisplay.
		/// </summary>
		public string GetPacketActionName(Int16 action)
		{
			return Utilities.GetDisplay((AttPersonLeaveActions)action);
		}
		/// <summary>
		/// Returns the enum identifier; for example, 5 gives "ReadRequest", and a code not in the
		/// enum, such as 3, comes back as "3".
		/// </summary>
		public string GetPacketActionEnumName(Int16 action)
		{
			return ((AttPersonLeaveActions)action).ToString();
		}

		#endregion
	}
}
