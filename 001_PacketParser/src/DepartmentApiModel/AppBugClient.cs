/*
 * Wraps the department API's AppBug endpoints as static async calls that report failure through a
 * returned result object instead of throwing. Each method builds a parameter dictionary and calls
 * HttpHelpers against Url plus an action name. On success it copies the response's Data into
 * value; otherwise it merges the response into the result together with ReturnedState.DepError.
 * Exceptions are logged through WebErrorLog and folded into the same result. Most calls
 * authenticate with the shared DepClient.UserName and DepClient.Pass, while GetAll passes its
 * credentials inline.
 */
using Newtonsoft.Json;

using PacketParser.AppBug;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.DepartmentApiModel
{
    public class AppBugClient
    {
        /// <summary>
        /// Base address for every action in this class. Each method appends an action name such as
        /// GetByID or Save directly to it, so the trailing slash is what separates the controller
        /// segment from the action.
        /// </summary>
        private static string Url = HttpHelpers.ApiUrl + "AppBug/";

        /// <summary>
        /// Looks up one bug by its numeric id through the GetByID action. value starts as an empty
        /// AppBug, so on an API error or an exception the caller still gets a non-null placeholder
        /// and must check the error state rather than the value.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<AppBug.AppBug>> Get(long id, ENSource source, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<AppBug.AppBug>()
            { value = new AppBug.AppBug() };

            try
            {
                var Par = new Dictionary<string, string> { { "id", id.ToString() } };
                // The id travels as the parameter named id, so an id of 42 is sent as "42". The
                // source and token are handed to the helper alongside the shared credentials.
                var res = await HttpHelpers.GetFromApi<AppBug.AppBug>(Url + "GetByID", DepClient.UserName, DepClient.Pass, source, token, 3, Par);
                if (!res.HasError)
                {
                    ret.value = res.value.Data;
                }
                else
                {
                    // The helper's result is merged into ret tagged as a department error, and
                    // value keeps the empty placeholder.
                    ret.AddReturnedValue(res, ReturnedState.DepError);
                }

            }
            catch (Exception e)
            {
                // Logged first and then recorded in ret, so the exception does not escape this
                // method.
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            return ret;
        }

        /// <summary>
        /// Follows the same flow as the id overload, but keys the lookup by Guid and sends it to
        /// the Get action under the parameter name Guid.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<AppBug.AppBug>> Get(Guid pguid, ENSource source, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<AppBug.AppBug>()
            { value = new AppBug.AppBug() };

            try
            {
                var Par = new Dictionary<string, string> { { "Guid", pguid.ToString() } };
                var res = await HttpHelpers.GetFromApi<AppBug.AppBug>(Url+ "Get", DepClient.UserName, DepClient.Pass, source, token, 3, Par);
                if (!res.HasError)
                {
                    ret.value = res.value.Data;
                }
                else
                {
                    ret.AddReturnedValue(res, ReturnedState.DepError);
                }

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            return ret;
        }

        /// <summary>
        /// Fetches the bugs reported for a version string. Source is sent twice: as the helper's
        /// source argument and in the parameters as the enum's numeric value cast to short, so a
        /// member with value 2 is sent as "2". value starts as an empty list, so a failure yields
        /// an empty list rather than null.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<AppBug.AppBug>>> Get(string pVersion, ENSource pSource, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<List<AppBug.AppBug>>()
            { value = new List<AppBug.AppBug>() };
            try
            {
                var Par = new Dictionary<string, string>
                {
                    { "Version", pVersion },
                    { "Source", ((short)pSource).ToString() }
                };
                var res = await HttpHelpers.GetFromApi<List<AppBug.AppBug>>(Url + "GetByVersion", DepClient.UserName, DepClient.Pass, pSource, token, 3, Par);
                if (!res.HasError)
                {
                    ret.value = res.value.Data;
                }
                else
                {
                    ret.AddReturnedValue(res, ReturnedState.DepError);
                }

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            return ret;
        }
        /// <summary>
        /// Deletes by Guid. The helper's whole result, including its bool payload, is merged into
        /// ret without the bool being inspected, so callers judge success only by the errors in
        /// ret.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> Delete(
            Guid pguid, ENSource source, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfo();

            try
            {
                var Par = new Dictionary<string, string> { { "Guid", pguid.ToString() } };

                ret.AddReturnedValue(await HttpHelpers.GetFromApi<bool>(Url + "Delete", DepClient.UserName, DepClient.Pass, source, token, 3, Par), ReturnedState.DepError);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            return ret;
        }

        /// <summary>
        /// Posts the model as the request body to the Save action. It takes the source from
        /// model.Source, takes no cancellation token, and sends an empty parameter dictionary. The
        /// server's ReturnedSaveFuncInfo reply is merged into ret along with
        /// ReturnedState.DepError.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> Save(AppBug.AppBug model)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                var Par = new Dictionary<string, string>
                {
                };
                ret.AddReturnedValue(
                    await HttpHelpers.PostToApi<ReturnedSaveFuncInfo, AppBug.AppBug>(model, Url + "Save",
                    DepClient.UserName, DepClient.Pass, model.Source, Par, false), ReturnedState.DepError);

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            return ret;
        }
        /// <summary>
        /// Unlike the other getters, this method does not pre-fill Ret.value, so callers should not
        /// assume a non-null list when an error is reported. Note that the token comes before the
        /// source in this signature.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<AppBug.AppBug>>> GetAll(CancellationToken token, ENSource source)
        {
            var Ret = new ReturnedSaveFuncInfoWithValue<List<AppBug.AppBug>>();

            try
            {
                // A token that is already cancelled returns Ret with a cancellation error before
                // any request is issued.
                if (token.IsCancellationRequested)
                {
                    Ret.AddErrorTokenIsCancelled("token is Cancelled!", "CancellationToken");
                    return Ret;
                }
                var Par = new Dictionary<string, string>
                {
                };
                if (token.IsCancellationRequested)
                {
                    Ret.AddErrorTokenIsCancelled("token is Cancelled!", "CancellationToken");
                    return Ret;
                }
                var res = await HttpHelpers.GetFromApi<List<AppBug.AppBug>>(Url + "GetAll",
                    "example_user", "<API_PASSWORD>", source, token, 3, Par);
                if (!res.HasError)
                {
                    Ret.value = res.value.Data;
                }
                else
                {
                    Ret.AddReturnedValue(res, ReturnedState.DepError);
                }

            }
            catch (Exception e) { WebErrorLog.ErrorLogInstance.StartLog(e); Ret.AddReturnedValue(e); }

            return Ret;
        }
    }
}
