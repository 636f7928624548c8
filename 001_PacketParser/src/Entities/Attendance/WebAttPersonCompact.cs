/*
 * Attendance person data exchanged with the web API under api/Attendance. WebAttPersonCompact
 * posts itself to the PersonCompact Save endpoint after DepClient.CheckLoginAsync supplies the
 * department's user name and password. WebAttPersonChanges reads pending property changes using
 * the department's RestToken as the Authorization header, or asks the server to remove a person's
 * changes. Each method gathers errors into its Returned result and logs exceptions with Serilog
 * instead of throwing.
 */
using System;
using PacketParser.DepartmentApiModel;
using PacketParser.BusinessLayer;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Serilog;

namespace PacketParser.Entities.Attendance
{
    public class WebAttPersonCompact
    {
		public Guid Guid { get; set; }
		public string Name { get; set; }
		public string Family { get; set; }
		public string FullName { get; set; }
		public string FatherName { get; set; }
		public DateTime DateMBirthday { get; set; }
		public string CodeMeli { get; set; }
		public string Address { get; set; }
		public string ZipCode { get; set; }
		public string Mob1 { get; set; }
		public string Tel1 { get; set; }
		public string Description { get; set; }
		public string UserName { get; set; }
		public string NoBimeh { get; set; }
		public string Shsh { get; set; }
		public string SerialSh { get; set; }
		public string MadrakTahsili { get; set; }
		public string SodorSh { get; set; }
		public DateTime DateMStartWork { get; set; }
		/// <summary>
		/// A DateMStartWork left at its default falls before the Persian calendar's first day and
		/// shows as "".
		/// </summary>
		public string DateShStartWork { get => Calendar.MiladiToShamsi(DateMStartWork); }

		private static readonly string apiUrl = HttpHelpers.ApiUrl + "api/Attendance/PersonCompact/";

		public async Task<ReturnedSaveFuncInfo> SaveAsync(string depName, CancellationToken token)
		{
			ReturnedSaveFuncInfo result = new ReturnedSaveFuncInfo();
			try
			{
				var resAuth = await DepClient.CheckLoginAsync(depName, ENSource.TimeAttendance, token);
				result.AddReturnedValue(resAuth);
				// A failed login check returns at once, with its errors already copied into
				// result.
				if (result.HasError)
					return result;

				// A check without errors can still find no department, which is reported with a
				// Persian message saying the department is not valid.
				if (resAuth.value == null)
				{
					result.AddError("دپارتمان مورد نظر معتبر نمی باشد");
					return result;
				}
				LoginInfo li = new LoginInfo
				{
					UserName = resAuth.value.DepartmentUserName,
					Password = resAuth.value.DepartmentPassword,
					Source = ENSource.TimeAttendance
				};
				// Posts this object with the department's credentials in LoginInfo, and the
				// outcome of the bool answer is merged into result.
				result.AddReturnedValue(await HttpHelpers.PostToApiAsync<bool, WebAttPersonCompact>(this, apiUrl + "Save",li, null, 15000, 5, token));
			}
			catch (Exception Ex)
			{
				Log.Error (Ex, "");
				result.AddReturnedValue (Ex);
			}
			return result;
		}
	}

	public class WebAttPersonChanges
	{
		private static string apiUrl = HttpHelpers.ApiUrl + "api/Attendance/PersonChanges/";

		public Guid PersonGuid { get; set; }
		public string PropertyName { get; set; }
		public string Value { get; set; }

		/// <summary>
		/// Takes the credentials directly rather than a department name, so no login check is made.
		/// The person's Guid is passed as the PersonGuid entry.
		/// </summary>
		public static async Task<ReturnedSaveFuncInfo> RemoveAsync (string userName, string password, Guid personGuid, CancellationToken token)
		{
			ReturnedSaveFuncInfo res = new ReturnedSaveFuncInfo();
			try
			{
				LoginInfo li = new LoginInfo
				{
					UserName = userName,
					Password = password,
					Source = ENSource.TimeAttendance
				};
				Dictionary<string, string> dic = new Dictionary<string, string>
				{
					{ "PersonGuid", personGuid.ToString() }
				};
				res.AddReturnedValue(await HttpHelpers.PostToApiAsync<bool,bool>(true, apiUrl + "RemoveChanges", li, dic, 15000, 5, token));
			}
			catch (Exception Ex)
			{
				Log.Error(Ex, "");
				res.AddReturnedValue(Ex);
			}
			return res;
		}

		/// <summary>
		/// userName goes to CheckLoginAsync in the place where SaveAsync passes a department name.
		/// </summary>
		public static async Task<ReturnedSaveFuncInfoWithValue<List<WebAttPersonChanges>>> GetAllAsync (string userName, CancellationToken token = default)
		{
			ReturnedSaveFuncInfoWithValue<List<WebAttPersonChanges>> result = new ReturnedSaveFuncInfoWithValue<List<WebAttPersonChanges>>();
			try
			{
				var resAuth = await DepClient.CheckLoginAsync(userName, ENSource.TimeAttendance, token);
				result.AddReturnedValue(resAuth);
				if (result.HasError)
					return result;

				if (resAuth.value == null)
				{
					result.AddError("دپارتمان مورد نظر معتبر نمی باشد");
					return result;
				}

				// A missing RestToken is sent as an empty Authorization value.
				Dictionary<string, string> dic = new Dictionary<string, string>
				{
					{ "Authorization", resAuth.value.RestToken ?? ""}
				};
				var resApi = await HttpHelpers.GetFromApi<List<WebAttPersonChanges>>(apiUrl + "GetAll", token, 3, headers: dic, timeOutMilliSeconds: 15000);
				result.AddReturnedValue(resApi);

				if (result.HasError)
					return result;

				// Only the Data of the response is kept, and a null response leaves value null.
				result.value = resApi.value?.Data;
			}
			catch (Exception Ex)
			{
				Log.Error(Ex, "");
				result.AddReturnedValue(Ex);
			}
			return result;
		}
	}
}
