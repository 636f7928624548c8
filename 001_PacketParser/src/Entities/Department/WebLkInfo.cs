/*
 * Carries license data between peers as packets and fetches it from a web API. Static Generate
 * methods build LkInfo packets tagged with an LkInfoActions value, and an instance's DataReceived
 * casts that value back and raises the matching event, so both sides must agree on the enum
 * numbers. Handlers attach to the five events; Dispose clears them and flags the instance, after
 * which DataReceived throws. WebLKApi and GetByTaxClientIdFromApiAsync call HTTP endpoints through
 * HttpHelpers and return outcome and data in a ReturnedSaveFuncInfoWithValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using PacketParser.EventArgs;
using PacketParser.Entities.Interfaces;
using PacketParser.BusinessLayer;
using PacketParser.Activation;
using Serilog;
using static PacketParser.Entities.Department.WebLkInfo;

namespace PacketParser.Entities.Department
{
	public class WebLkInfo : Interfaces.Department.ILkInfo, IHasModified, IHasStatus, INpDisposable
	{
		#region events
		/// <summary>
		/// OnReadRequest will be called when someone request for new or
		/// modified objects
		/// </summary>
		public event Func<object, GeneralReadEventArgs, Task> OnReadRequest;
		/// <summary>
		/// Raised for ReadResponse packets whose IsSynced flag is false; synced ones go to OnSync
		/// instead.
		/// </summary>
		public event Func<object, ConnectionEventArgs<WebLkInfo>, Task> OnReadResponse;
		public event Func<object, ConnectionEventArgs<WebLkInfo>, Task> OnSaveRequest;
		public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
		public event Func<object, ConnectionEventArgs<WebLkInfo>, Task> OnSync;
		#endregion

		#region Enums
		/// <summary>
		/// Each value travels as the packet action short and is cast back in DataReceived; the
		/// numbering skips 3 and 4, so renumbering breaks any peer reading the old values.
		/// </summary>
		public enum LkInfoActions
		{
			[PersianNameAttribute.PersianName("نامشخص")]
			Unknown = 0,
			[PersianNameAttribute.PersianName("درخواست ذخیره")]
			SaveRequest = 1,
			[PersianNameAttribute.PersianName("پاسخ به درخواست ذخیره")]
			SaveResponse = 2,
			[PersianNameAttribute.PersianName("درخواست خواندن")]
			ReadRequest = 5,
			/// <summary>
			/// Both plain read responses and synced data use this one action; DataReceived tells
			/// them apart by the packet's IsSynced flag.
			/// </summary>
			[PersianNameAttribute.PersianName("سینک")]
			ReadResponse = 6,
			/// <summary>
			/// Reset packets are built protected by GenerateReset, while DataReceived accepts them
			/// without raising any event.
			/// </summary>
			[PersianNameAttribute.PersianName("ریست")]
			Reset = 7,
		};
		#endregion

		#region Fields
		/// <summary>
		/// بسته حسابداری
		/// </summary>
		public AccountingPackage AccountingPackage { get; set; }

		/// <summary>
		/// نوع حسابداری
		/// </summary>
		public ENCode TypeAccounting { get; set; }

		/// <summary>
		/// بسته حضور
		/// </summary>
		public HozoorPackage HozoorType { get; set; }

		public long LKSerial { get; set; }

		/// <summary>
		/// کلید خارجی به نوع در حال فروش شرکت
		/// </summary>
		public Guid TafsilGuid { get; set; }

		/// <summary>
		/// تاریخ انقضاء
		/// </summary>
		public DateTime ExpireDate { get; set; }

		public DateTime StartDate { get; set; }
		public string Description { get; set; }
		public bool Tolid { get; set; }
		public bool BarCode { get; set; }
		public bool Scale { get; set; }

		public bool SpecialAccountingPackage { get; set; }

		/// <summary>
		/// بسته ای که کاربر آن را خریده مرتبط با حضور
		/// مثلا حضور 1000 نفری یا حضور 100000 نفری
		/// </summary>
		public TypeHozor Hozor_Hoghogh { get; set; }

		/// <summary>
		/// تعداد ترازوی مجاز بر اساس بسته خریداری شده
		/// </summary>
		public Int16 ScaleCount { get; set; }

		/// <summary>
		/// حداکثر تعداد فعال سازی در روز بر اساس لیسانس خریده شده
		/// </summary>
		public Int16 MaxActivationDays { get; set; }

		public Int16 Net_Accounting { get; set; }

		public Int16 Net_Hozor { get; set; }

		public Int16 Net_Scales { get; set; }
		public bool CallerID { get; set; }
		/// <summary>
		/// قیمت تمدید و خرید جدید در بازه یکساله
		/// با احتساب تخفیف و بدون مالیات
		/// </summary>
		[Obsolete("", true)]
		public decimal TamdidPrice_Total_1year_Net { get; set; }

		public DateTime? FailedDate { get; set; }
		public string FailedDescription { get; set; }
		/// <summary>
		/// Failure is judged by FailedDescription alone: null or empty means not failed, whatever
		/// FailedDate holds.
		/// </summary>
		public bool IsFailed { get { return string.IsNullOrEmpty(FailedDescription) == false; } }

		public DateTime Modified { get; set; }

		public string ContextGuid { get; set; }

		public ServerStatusForClient ServerStatus { get; set; }

		public DateTime? DeliveryDate { get; set; }
		public int DeliveryId { get; set; }
		public string DeliveryMessage { get; set; } = null;
		public string DeliveryShortMessage { get; set; }

		public string HostRefrenced { get; set; }

		public EntityChangeSt ChangeStatus { get; set; }


		/// <summary>
		/// DepId and DepID are two separate stored properties; setting one leaves the other
		/// unchanged.
		/// </summary>
		public short DepId { get; set; }
		/// <summary>
		/// Set only by Dispose and kept out of XML and System.Text.Json output.
		/// </summary>
		[XmlIgnore]
		[JsonIgnore]
		public bool IsDisposed { get; private set; }
		/// <summary>
		/// Read-only view of ExpireDate converted by Calendar.MiladiToCalture, excluded from
		/// serialization so only ExpireDate travels.
		/// </summary>
		[XmlIgnore]
		[JsonIgnore]
		public string ExpireDateSh
		{
			get
			{
				return Calendar.MiladiToCalture(ExpireDate);
			}
		}

		public short DepID { get; set; }

		/// <summary>
		/// تاریخ غیرفعال شدن کد فعالسازی
		/// </summary>
		public DateTime? DisableActivationCodeDate { get; set; }


		public Customer Customer_CLS { get; set; }

		public LkInfoMeta MetaData { get; set; }

		/// <summary>
		/// The initializer gives new instances true; DefaultValue only tells serializers what the
		/// default is, so the two must stay in step.
		/// </summary>
		[DefaultValue(true)]
		public bool Status { get; set; } = true;

		#endregion

		/// <summary>
		/// این تابع برای تولید توضیحات تلگرام می باشد
		/// </summary>
		/// <returns></returns>
		public string DescriptionForTelegram()
		{
			// Builds the text from an accounting label, a dash only when that label exists, an
			// attendance level, then each set flag prefixed by a dash. Jame with Level2 and Scale
			// gives three parts joined by dashes; with Undefined accounting, no level and BarCode
			// set, the text starts with a dash. On an exception the error is logged and the
			// partial text is returned.
			string str = "";
			try
			{
				switch (this.TypeAccounting)
				{
					case ENCode.ForoshgahiSade:
						str += "💰حسابداری ساده";
						break;
					case ENCode.ForoshgahiMotavaset:
						str += "💰حسابدرای متوسط";

						break;
					case ENCode.ForoshgahiPishrafteh:
						str += "💰حسابدرای پیشرفته";
						break;
					case ENCode.Jame:
						str += "💰حسابداری جامع";
						break;
				}
				if (str.Length > 0)
				{
					str += "-";
				}
				switch (this.Hozor_Hoghogh)
				{
					case TypeHozor.Level1:
						str += "🕰حضور سطح1";
						break;
					case TypeHozor.Level2:
						str += "🕰حضور سطح2";
						break;
					case TypeHozor.Level3:
						str += "🕰حضور سطح3";
						break;
					case TypeHozor.Level4:
						str += "🕰حضور سطح4";
						break;
					case TypeHozor.Level5:
						str += "🕰حضور سطح5";
						break;
				}
				if (Scale) str += "-⚖\uFE0Fترازو";
				if (BarCode) str += "-💳بارکد";
				if (Tolid) str += "-🏭تولید";
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
			return str;
		}
		#region Generators

		/// <summary>
		/// Generates a request for reading license information based on the given modification date.
		/// </summary>
		/// <param name="modified">The date on which the license information was last modified.</param>
		/// <returns>A packet containing the request for reading license information.</returns>
		public static Packet GenerateReadRequest(DateTime modified)
		{
			using (var monitor = new JaegerMonitor())
			{
				try
				{
					// The receiver reads only Args[1] as JSON GeneralReadEventArgs, so the
					// serialized args must stay second; only Modified is set here.
					return new Packet(PacketType.LkInfo, (short)LkInfoActions.ReadRequest, null, new List<string>() {
						"5", new GeneralReadEventArgs() { Modified = modified }.ToString() }.ToArray(), 0, 1, Guid.NewGuid(), false);
				}
				catch (Exception ex)
				{
					// Logged then rethrown so the caller still receives the original exception.
					WebErrorLog.ErrorLogInstance.StartLog(ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Generates a read response for the given collection of license entries.
		/// </summary>
		/// <param name="items">The collection of license entries to be included in the read response.</param>
		/// <returns>A list of packets containing the read response information.</returns>
		public static List<Packet> GenerateReadResponse(IEnumerable<WebLkInfo> items, int partitionId, bool isSync = false)
		{
			// Null or empty input throws before any packet is built, unlike the save and reset
			// generators, which return null for null input and do not check for empty.
			if (items == null || !items.Any())
				throw new NullReferenceException();
			using (var monitor = new JaegerMonitor())
			{
				try
				{
					// isSync is passed through to Utilities.GeneratePackets; on receipt,
					// DataReceived picks OnSync or OnReadResponse by the packet's IsSynced flag.
					return Utilities.GeneratePackets(
					 items,
					 PacketType.LkInfo, (short)LkInfoActions.ReadResponse,
					 null, isSync, null, partitionId, true);
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Generates a list of packets to be sent to the server for saving licenses.
		/// </summary>
		/// <param name="titles">The licenses to be saved.</param>
		/// <returns>A list of packets to be sent to the server.</returns>
		public static List<Packet> GenerateSaveRequest(IEnumerable<WebLkInfo> titles, int partitionId = 0)
		{
			using (var monitor = new JaegerMonitor())
			{
				try
				{
					// A null collection yields null, not an empty list, so callers must check
					// before sending.
					return titles == null ? null : Utilities.GeneratePackets(
						titles,
						PacketType.LkInfo, (short)LkInfoActions.SaveRequest, partitionId: partitionId);
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex);
					throw;
				}
			}
		}

		public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
		{
			using (var monitor = new JaegerMonitor())
			{
				try
				{
					return responses == null ? null : Utilities.GeneratePackets(responses,
						PacketType.LkInfo, (short)LkInfoActions.SaveResponse);
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex);
					throw;
				}
			}
		}


		public static List<Packet> GenerateReset(IEnumerable<WebLkInfo> titles)
		{
			using (var monitor = new JaegerMonitor())
			{
				try
				{
					// Only the reset generator passes isProtected: true.
					return titles == null ? null : Utilities.GeneratePackets(titles,
					 PacketType.LkInfo, (short)LkInfoActions.Reset, isProtected: true);
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex);
					throw;
				}
			}
		}


		#endregion

		#region Methods
		public string GetPacketActionEnumName(short action)
		{
			try
			{
				// Casting an undefined number does not throw: action 3 gives the text "3", since
				// enum ToString falls back to the numeric value.
				LkInfoActions packetActions = (LkInfoActions)action;
				return packetActions.ToString();
			}
			catch (Exception ex)
			{
				WebErrorLog.Instance.StartLog(ex);
				return $"Error({action})";
			}
		}
		public string GetPacketActionName(short action)
		{
			try
			{
				LkInfoActions packetActions = (LkInfoActions)action;
				// Failures inside GetDisplay are logged and turned into text such as Error(9).
				return packetActions.GetDisplay();
			}
			catch (Exception ex)
			{
				WebErrorLog.Instance.StartLog(ex);
				return $"Error({action})";
			}
		}

		public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
		{
			// Once Dispose has run, every incoming packet is refused with ObjectDisposedException.
			if (this.IsDisposed) throw new ObjectDisposedException(GetType().Name);
			using (var monitor = new JaegerMonitor("DataReceived"))
				try
				{
					switch ((LkInfoActions)pack.PacketActions)
					{
						case LkInfoActions.SaveRequest:
							// The whole packet goes to the handlers with the connection, leaving
							// them to read its contents.
							ConnectionEventArgs<WebLkInfo> writeEventArgs = new ConnectionEventArgs<WebLkInfo>(pack, connectionUniqueId, connection);
							// The connection's token is passed so handlers can stop on
							// cancellation.
							await Utilities.RaiseEvent(OnSaveRequest, this, writeEventArgs, connection.cancellationToken);
							break;
						case LkInfoActions.SaveResponse:
							SaveResponseEventArgs saveResponseEventArgs = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
							await Utilities.RaiseEvent(OnSaveResponse, this, saveResponseEventArgs, connection.cancellationToken);
							break;
						case LkInfoActions.ReadRequest:
							// Only Args[1] is parsed, matching GenerateReadRequest; connection
							// details are filled in afterwards because the payload carries only
							// Modified.
							GeneralReadEventArgs readEventargs = pack.Args[1].FromJson<GeneralReadEventArgs>();
							readEventargs.ConnectionUniqueId = connectionUniqueId;
							readEventargs.Connection = connection;
							await Utilities.RaiseEvent(OnReadRequest, this, readEventargs, connection.cancellationToken);
							break;
						case LkInfoActions.ReadResponse:
							ConnectionEventArgs<WebLkInfo> readResponseEventArgs = new ConnectionEventArgs<WebLkInfo>(pack, connectionUniqueId, connection);
							if (pack.IsSynced)
								await Utilities.RaiseEvent(OnSync, this, readResponseEventArgs, connection.cancellationToken);
							else await Utilities.RaiseEvent(OnReadResponse, this, readResponseEventArgs, connection.cancellationToken);
							break;
						// Accepted but ignored: no event is raised and nothing is logged.
						case LkInfoActions.Reset:
							break;
						default:
							// Unknown actions are logged and dropped rather than thrown.
							Log.Error($"Unrecognized packetAction for lkInfo({pack.PacketActions})");
							break;
					}
				}
				catch (OperationCanceledException)
				{
					// Cancellation is rethrown so the caller sees it; any other exception from a
					// handler or from parsing is logged and swallowed.
					throw;
				}
				catch (Exception ex)
				{
					Log.Error(ex, "");
				}
		}

		public void Dispose()
		{
			try
			{
				// Repeat calls return here, so Dispose can be called more than once.
				if (IsDisposed) return;
				IsDisposed = true;
				// Clearing the event fields releases every handler delegate so subscribers are no
				// longer referenced by this instance.
				if (this.OnReadRequest != null) this.OnReadRequest = null;
				if (this.OnReadResponse != null) this.OnReadResponse = null;
				if (this.OnSaveRequest != null) this.OnSaveRequest = null;
				if (this.OnSaveResponse != null) this.OnSaveResponse = null;
				if (this.OnSync != null) this.OnSync = null;
			}
			catch (Exception ex)
			{
				Log.Error(ex, "");
			}
		}

		#endregion
		#region public functions

		/// <summary>
		/// از طریق وب سرویس تمام کد های فعالسازی را بر می گرداند
		/// </summary>
		/// <param name="token"></param>
		/// <returns></returns>
		public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<IEnumerable<WebLkInfo>>>> WebLKApi(Guid tafsilGuid, CancellationToken token)
		{
			using (var monitor = new JaegerMonitor())
			{
				ReturnedSaveFuncInfoWithValue<WebResponse<IEnumerable<WebLkInfo>>> ret = new ReturnedSaveFuncInfoWithValue<WebResponse<IEnumerable<WebLkInfo>>>();
				try
				{
					// An empty guid returns at once with no HTTP call, no error and no value.
					if (tafsilGuid == Guid.Empty) return ret;
					Dictionary<string, string> param = new Dictionary<string, string>()
					{
						{ "TafsilGuid", tafsilGuid.ToString() },
					};
					// The guid goes in a request header, not the query string.
					var aret = await HttpHelpers.GetFromApi<WebResponse<IEnumerable<WebLkInfo>>>(HttpHelpers.ApiUrl + "LK/GetByTafsilGuid", token, headers: param);
					ret.AddReturnedValue(aret);
					// If the response carries no value, this dereference throws and the catch
					// below records the exception in ret.
					ret.value = aret.value.Data;
				}
				catch (Exception ex)
				{
					// The log entry includes the API base URL to help trace which server failed.
					WebErrorLog.ErrorLogInstance.StartLog(ex, "apiUrl:" + HttpHelpers.ApiUrl);
					ret.AddReturnedValue(ex);
				}
				return ret;
			}
		}

		/// <summary>
		/// Unlike WebLKApi, no monitor scope wraps this call and the id is not checked before the
		/// request.
		/// </summary>
		public static async Task<ReturnedSaveFuncInfoWithValue<WebLkInfo>> GetByTaxClientIdFromApiAsync(string taxClientId, CancellationToken token = default)
		{
			var result = new ReturnedSaveFuncInfoWithValue<WebLkInfo>();
			try
			{
				Dictionary<string, string> param = new Dictionary<string, string>()
					{
						{ "taxClientId", taxClientId },
					};
				var lret = await HttpHelpers.GetFromApi<WebLkInfo>(HttpHelpers.ApiUrl + "LkTaxClient/GetInfo", token, headers: param);
				result.AddReturnedValue(lret);
				// Errors merged from the HTTP result stop here, leaving value unset.
				if (result.HasError)
					return result;
				// A missing response value leaves result.value null instead of throwing.
				result.value = lret.value?.Data;
			}
			catch (Exception ex)
			{
				Log.Error(ex, "");
				result.AddReturnedValue(ex);
			}
			return result;
		}
		#endregion
	}
}
