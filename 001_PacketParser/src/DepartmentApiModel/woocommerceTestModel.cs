/*
 * Runs connectivity and credential checks against a WooCommerce store's REST API and reports each
 * outcome in a ReturnedSaveFuncInfo instead of throwing. The HTTP checks read the host URL and
 * consumer key and secret from the WebUser's WordPressBasicSettings. Each creates its own
 * HttpClient and sends the credentials both as a Basic Authorization header and as query
 * parameters. Non-success statuses become errors, using the WooCommerce error body's message when
 * it can be read. The site and SSL checks delegate to Utilities.CheckWebAddressExsistAsync, and
 * the ViewDataPage methods hand the endpoint URL to the operating system shell rather than
 * fetching it. A second namespace holds paging and date request models constrained by
 * DataAnnotations attributes.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.DepartmentApiModel;
using PacketParser.DepartmentApiModel.RequestModel;
using PacketParser.Entities;
using System.Diagnostics;
using System.IO.Compression;

namespace PacketParser.DepartmentApiModel
{
    /// <summary>
    /// Holds only static methods and no fields, so the checks share no state and can be called
    /// independently and in any order.
    /// </summary>
    public class TestWooCommerse
    {
        public static async Task<ReturnedSaveFuncInfo> SendDataToCategeory(WebUser UserInfo)
        {
            HttpResponseMessage response = new HttpResponseMessage(HttpStatusCode.BadRequest);
            var ret = new ReturnedSaveFuncInfo();


            return ret;
        }
        /// <summary>
        /// Waits three seconds, then sends an HTTP DELETE for the category whose id is model.id;
        /// model.name is used only in the failure log text.
        /// </summary>
        private static async Task<ReturnedSaveFuncInfo> DeleteCategeory(WebUser UserInfo, WooSendCategoryRecponseModel model)
        {
            HttpResponseMessage response = new HttpResponseMessage(HttpStatusCode.BadRequest);
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                await Task.Delay(3000);
                using (var client = new HttpClient())
                {
                    // With model.id 15, the path ends in /wp-json/wc/v3/products/categories/15,
                    // followed by force=true and both credentials as query parameters.
                    string UrlSaveCategory = UserInfo.WordPressBasicSettings.HostUrl + "/wp-json/wc/v3/products/categories/" + model.id.ToString() + "?force=true&consumer_key=" + UserInfo.WordPressBasicSettings.Ck+ "&consumer_secret=" + UserInfo.WordPressBasicSettings.Cs + "";

                    string Consumer_Key = UserInfo.WordPressBasicSettings.Ck; //Customer key
                    string Consumer_secret = UserInfo.WordPressBasicSettings.Cs; //Customer secret

                    // Builds the Basic credential as Base64 of "key:secret" in ASCII; any
                    // non-ASCII character in the key or secret is encoded as '?' by
                    // Encoding.ASCII.
                    string encoded = Convert.ToBase64String(Encoding.ASCII.GetBytes(Consumer_Key + ":" + Consumer_secret));
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", encoded);

                    // DeleteAsync returns a response for any HTTP status and throws
                    // HttpRequestException only for transport failures; a timeout surfaces as
                    // TaskCanceledException and falls to the general catch below.
                    response = await client.DeleteAsync(UrlSaveCategory);

                    // Check the response status code
                    response.EnsureSuccessStatusCode();
                    ret.AddInformation("تست ارسال داده و وردپرس به درستی پاس شد");
                }
            }
            catch (HttpRequestException ex)
            {
                try
                {
                    // Logs the category id, name and host alongside the exception, so a failed
                    // delete can be traced to the specific category and store.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, ($"Id=>{model.id}یجاد گروه کالا به ئرستی انجام شد ولیکن سیستم موفق به حذف گروه ایجاد شده نبود {model.name}/Uri=>{UserInfo.WordPressBasicSettings.HostUrl}"));

                    // Reading the body can itself throw, for example on a non-JSON body or the
                    // placeholder response; that exception is caught below and replaced by the
                    // original exception text.
                    WoocommerceError woocommerceError = await HttpHelpers.ReadJsonResponseAsync<WoocommerceError>(response);
                    ret.AddError("ایجاد گروه کالا به ئرستی انجام شد ولیکن سیستم موفق به حذف گروه ایجاد شده نبود");
                }
                catch
                {
                    // The null-conditional turns a missing inner exception into null, which string
                    // concatenation treats as empty, so the text then ends in "=>".
                    ret.AddError(EnSystem.NULL, ex.Message + "=>" + ex.InnerException?.Message);
                }
            }
            catch (Exception ex)
            {
                // Any exception other than HttpRequestException, such as a timeout's
                // TaskCanceledException, is logged and attached whole to the result instead of
                // being turned into a message.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }

        /// <summary>
        /// Passes true as the second argument of CheckWebAddressExsistAsync, where TestValidSite
        /// passes false; a true result adds an information message and false adds an error.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> TestValidSSl(string HostUrl)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (await Utilities.CheckWebAddressExsistAsync(HostUrl, true))
                {
                    ret.AddInformation("سایت دارای SSl معتبر است ");

                }
                else
                    ret.AddError(EnSystem.NULL, "سایت دارای SSl معتبر نیست");

                // The one-second pause runs after either branch, but only when the check returns
                // normally rather than throwing.
                await Task.Delay(1000);
            }
            catch (HttpRequestException ex)
            {
                ret.AddError(EnSystem.NULL, ex.Message + "=>" + ex.InnerException?.Message);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }
        /// <summary>
        /// Same flow as TestValidSSl but passes false to CheckWebAddressExsistAsync, so the two
        /// results differ only by that argument and their messages.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> TestValidSite(string HostUrl)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (await Utilities.CheckWebAddressExsistAsync(HostUrl, false))
                {
                    ret.AddInformation("سایت درست و در دسترس است");

                }
                else
                    ret.AddError(EnSystem.NULL, "سایت در دسترس نیست");

                await Task.Delay(1000);
            }
            catch (HttpRequestException ex)
            {
                ret.AddError(EnSystem.NULL, ex.Message + "=>" + ex.InnerException?.Message);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }

        /// <summary>
        /// Issues an authenticated GET for the product list; success means any 2xx status, and the
        /// returned products are not parsed or returned.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> TestGetKala(WebUser UserInfo)
        {
            // Starts as a 400 response with no body, so the catch block always has a non-null
            // response to read even if GetAsync throws before assigning it.
            HttpResponseMessage response= new HttpResponseMessage(HttpStatusCode.BadRequest);
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // Constructing this Uri rejects an empty or malformed HostUrl with
                // UriFormatException before any request is sent; that exception goes to the
                // general catch and is logged.
                Uri uri = new Uri(UserInfo.WordPressBasicSettings.HostUrl + "wp-json/wc/v3/products");
                using (var client = new HttpClient())
                {
                    string Consumer_Key = UserInfo.WordPressBasicSettings.Ck; //Customer key
                    string Consumer_secret = UserInfo.WordPressBasicSettings.Cs; //Customer secret

                    string encoded = Convert.ToBase64String(Encoding.ASCII.GetBytes(Consumer_Key + ":" + Consumer_secret));
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", encoded);
                    // The request string adds a slash before wp-json, so a HostUrl without a
                    // trailing slash still produces a separated path.
                    response = await client.GetAsync(UserInfo.WordPressBasicSettings.HostUrl + "/wp-json/wc/v3/products/" + "?consumer_key=" + UserInfo.WordPressBasicSettings.Ck + "&consumer_secret=" + UserInfo.WordPressBasicSettings.Cs);

                    // Check the response status code
                    response.EnsureSuccessStatusCode();
                    ret.AddInformation("کالاها از سایت وردپرس دریافت شد");
                }
            }
            catch (HttpRequestException ex)
            {
                try
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    var woocommerceError = await HttpHelpers.ReadJsonResponseAsync<WoocommerceError>(response);
                // Combines WooCommerce's error message with its data.status code. If the body is
                // not a matching error object or data is null, the NullReferenceException falls to
                // the inner catch and the exception text is used instead.
                ret.AddError(EnSystem.NULL, woocommerceError.message + "/// Code=>" + woocommerceError.data.status.ToString());

            }
            catch
            {
                    ret.AddError(EnSystem.NULL, ex.Message + "=>" + ex.InnerException?.Message);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }
        /// <summary>
        /// Same request and error pattern as TestGetKala, aimed at the products/categories
        /// endpoint.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> TestGetGroupKala(WebUser UserInfo)
        {
            HttpResponseMessage response = new HttpResponseMessage(HttpStatusCode.BadRequest);
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                Uri uri = new Uri(UserInfo.WordPressBasicSettings.HostUrl + "wp-json/wc/v3/products/categories");
                using (var client = new HttpClient())
                {
                    string Consumer_Key = UserInfo.WordPressBasicSettings.Ck; //Customer key
                    string Consumer_secret = UserInfo.WordPressBasicSettings.Cs; //Customer secret

                    string encoded = Convert.ToBase64String(Encoding.ASCII.GetBytes(Consumer_Key + ":" + Consumer_secret));
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", encoded);
                    response = await client.GetAsync(UserInfo.WordPressBasicSettings.HostUrl + "/wp-json/wc/v3/products/categories/" + "?consumer_key=" + UserInfo.WordPressBasicSettings.Ck + "&consumer_secret=" + UserInfo.WordPressBasicSettings.Cs);

                    // Check the response status code
                    response.EnsureSuccessStatusCode();
                    ret.AddInformation("گروه کالاها از سایت وردپرس دریافت شد");
                }
            }
            catch (HttpRequestException ex)
            {
                try
                    {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    var woocommerceError = await HttpHelpers.ReadJsonResponseAsync<WoocommerceError>(response);
                    ret.AddError(EnSystem.NULL, woocommerceError.message + "/// Code=>" + woocommerceError.data.status.ToString());

                }
                catch
                {
                    ret.AddError(EnSystem.NULL, ex.Message + "=>" + ex.InnerException?.Message);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }
        

        /// <summary>
        /// Same request and error pattern as TestGetKala, aimed at the customers endpoint.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> TestGetCustomer(WebUser UserInfo)
        {
            HttpResponseMessage response = new HttpResponseMessage(HttpStatusCode.BadRequest);
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                Uri uri = new Uri(UserInfo.WordPressBasicSettings.HostUrl + "wp-json/wc/v3/customers");
                using (var client = new HttpClient())
                {
                    string Consumer_Key = UserInfo.WordPressBasicSettings.Ck; //Customer key
                    string Consumer_secret = UserInfo.WordPressBasicSettings.Cs; //Customer secret

                    string encoded = Convert.ToBase64String(Encoding.ASCII.GetBytes(Consumer_Key + ":" + Consumer_secret));
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", encoded);
                    response = await client.GetAsync(UserInfo.WordPressBasicSettings.HostUrl + "/wp-json/wc/v3/customers/" + "?consumer_key=" + UserInfo.WordPressBasicSettings.Ck + "&consumer_secret=" + UserInfo.WordPressBasicSettings.Cs);

                    // Check the response status code
                    response.EnsureSuccessStatusCode();
                    ret.AddInformation("لیست اشخاص از سایت وردپرس دریافت شد");
                }
            }
            catch (HttpRequestException ex)
            {
                try
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    var woocommerceError = await HttpHelpers.ReadJsonResponseAsync<WoocommerceError>(response);
                    ret.AddError(EnSystem.NULL, woocommerceError.message + "/// Code=>" + woocommerceError.data.status.ToString());

                }
                catch
                {
                    ret.AddError(EnSystem.NULL, ex.Message + "=>" + ex.InnerException?.Message);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }
        /// <summary>
        /// Accepts only absolute URIs whose scheme is http or https; for example, a bare host name
        /// with no scheme fails TryCreate as absolute, and an ftp address fails the scheme test.
        /// </summary>
        private static bool IsWebAddress(string url)
        {
            return Uri.TryCreate(url, UriKind.Absolute, out Uri address)
                && (address.Scheme == Uri.UriSchemeHttp || address.Scheme == Uri.UriSchemeHttps);
        }
        /// <summary>
        /// Instead of fetching data, opens the category endpoint URL, with credentials in its
        /// query, through the shell so the system's default handler displays the JSON.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ViewDataPageCategory(WebUser UserInfo)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // The IsNullOrEmpty test short-circuits before IsWebAddress; a HostUrl failing
                // either test adds the error and nothing is started.
                if (!string.IsNullOrEmpty(UserInfo.WordPressBasicSettings.HostUrl) && IsWebAddress(UserInfo.WordPressBasicSettings.HostUrl))
                {
                    var ps = new ProcessStartInfo();
                    ps.FileName = UserInfo.WordPressBasicSettings.HostUrl + "/wp-json/wc/v3/products/categories/" + "?consumer_key=" + UserInfo.WordPressBasicSettings.Ck + "&consumer_secret=" + UserInfo.WordPressBasicSettings.Cs;
                    // Shell execution is required here because with it off Process.Start treats
                    // FileName as an executable path, and a URL would fail to launch.
                    ps.UseShellExecute = true;
                    Process.Start(ps);

                }
                else
                    ret.AddError(EnSystem.NULL, "Url Not Valid");

            }
            catch (Exception ex)
            {
                // Only the exception and inner-exception messages are logged here, not the
                // exception object itself.
                WebErrorLog.ErrorLogInstance.StartLog(ex.Message + "=>" + ex.InnerException?.Message);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }
        /// <summary>
        /// Same launch flow as ViewDataPageCategory, opening the products endpoint instead.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ViewDataPageproducts(WebUser UserInfo)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (!string.IsNullOrEmpty(UserInfo.WordPressBasicSettings.HostUrl) && IsWebAddress(UserInfo.WordPressBasicSettings.HostUrl))
                {
                    var ps = new ProcessStartInfo();
                    ps.FileName = UserInfo.WordPressBasicSettings.HostUrl + "/wp-json/wc/v3/products/" + "?consumer_key=" + UserInfo.WordPressBasicSettings.Ck + "&consumer_secret=" + UserInfo.WordPressBasicSettings.Cs;
                    ps.UseShellExecute = true;
                    Process.Start(ps);

                }
                else
                    ret.AddError(EnSystem.NULL, "Url Not Valid");

            }
            catch (HttpRequestException ex)
            {
                ret.AddError(EnSystem.NULL, ex.Message + "=>" + ex.InnerException?.Message);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }

        /// <summary>
        /// Same launch flow as ViewDataPageCategory, opening the Customers endpoint instead.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ViewDataPageCustomer(WebUser UserInfo)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (!string.IsNullOrEmpty(UserInfo.WordPressBasicSettings.HostUrl) && IsWebAddress(UserInfo.WordPressBasicSettings.HostUrl))
                {
                    var ps = new ProcessStartInfo();
                    ps.FileName = UserInfo.WordPressBasicSettings.HostUrl + "/wp-json/wc/v3/Customers/" + "?consumer_key=" + UserInfo.WordPressBasicSettings.Ck + "&consumer_secret=" + UserInfo.WordPressBasicSettings.Cs;
                    ps.UseShellExecute = true;
                    Process.Start(ps);

                }
                else
                    ret.AddError(EnSystem.NULL, "Url Not Valid");

            }
            catch (HttpRequestException ex)
            {
                ret.AddError(EnSystem.NULL, ex.Message + "=>" + ex.InnerException?.Message);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }

    }
}

namespace PacketParser.DepartmentApiModel.RequestModel
{
    /// <summary>
    /// Common paging and change-date fields for list requests. The range and required attributes
    /// are enforced only when a DataAnnotations validator runs on the instance.
    /// </summary>
    public class BaseRequestModel
    {
        /// <summary>
        /// The bounds are strings that RangeAttribute parses as DateTime when validating. The
        /// default is one year before the moment each instance is constructed, which falls inside
        /// the range.
        /// </summary>
        [DataType(DataType.DateTime)]
        [RangeAttribute(typeof(DateTime), "1/1/2000", "01/01/2099", ErrorMessage = "مقدار تاریخ {0} باید در بازه {1} - {2} باشد.")]
        [Required]
        public DateTime LastModified { get; set; } = DateTime.Now.AddYears(-1);

        /// <summary>
        /// Valid page sizes run from 1 through 1000, so 0 or 1001 fails validation and the default
        /// 200 passes. Required never fails on this non-nullable int.
        /// </summary>
        [Required]
        [RangeAttribute(1, 1000, ErrorMessage = "حداکثر و حداقل تعداد صفحات({0}) بین {1} تا {2}  می باشد")]
        public int PageSize { get; set; } = 200;

        /// <summary>
        /// Page numbers are limited to 1 through 1000 and start at 1, so the first page is
        /// requested unless set otherwise.
        /// </summary>
        [Required]
        [RangeAttribute(1, 1000, ErrorMessage = "حداکثر و حداقل شماره صفحه({0}) بین {1} تا {2}  می باشد")]
        public int Page { get; set; } = 1;
    }
    /// <summary>
    /// Adds an optional group identifier to the shared paging fields.
    /// </summary>
    public class CustomerRequestModel : BaseRequestModel
    {
        /// <summary>
        /// A public field rather than a property, nullable so it can stay unset; the base class's
        /// validation attributes do not apply to it.
        /// </summary>
        public Guid? GroupGuid;
    }
    /// <summary>
    /// Adds nothing to BaseRequestModel and carries only the shared paging and date fields.
    /// </summary>
    public class KolRequestModel : BaseRequestModel
    { }
    /// <summary>
    /// Adds a read-status selector to the shared paging fields.
    /// </summary>
    public class OrderRequestModelcs : BaseRequestModel
    {
        /// <summary>
        /// Defaults to ReadStatus.Both when the caller leaves it unset.
        /// </summary>
        public ReadStatus readStatus { get; set; } = ReadStatus.Both;
    }
    /// <summary>
    /// Adds the same read-status selector as OrderRequestModelcs.
    /// </summary>
    public class PaymentRequestModelcs : BaseRequestModel
    {
        /// <summary>
        /// Defaults to ReadStatus.Both when the caller leaves it unset.
        /// </summary>
        public ReadStatus readStatus { get; set; } = ReadStatus.Both;

    }
    /// <summary>
    /// Adds an optional group identifier, in the same shape as CustomerRequestModel.
    /// </summary>
    public class ProductRequestModel : BaseRequestModel
    {
        /// <summary>
        /// Nullable public field that stays null unless assigned.
        /// </summary>
        public Guid? GroupGuid;
    }
    /// <summary>
    /// Adds the same read-status selector as the order and payment models.
    /// </summary>
    public class RecptionRequestModelcs : BaseRequestModel
    {
        /// <summary>
        /// Defaults to ReadStatus.Both when the caller leaves it unset.
        /// </summary>
        public ReadStatus readStatus { get; set; } = ReadStatus.Both;

    }
    /// <summary>
    /// Adds a level identifier and an account type to the shared paging fields.
    /// </summary>
    public class TafsilRequestModel : BaseRequestModel
    {

        /// <summary>
        /// A nullable Guid property, null unless assigned.
        /// </summary>
        public Guid? Tafsillevel { get; set; }

        /// <summary>
        /// A public field with no initializer, so it holds the HesabType value whose underlying
        /// number is zero until set.
        /// </summary>
        public HesabType TypeHesab;

    }
}
