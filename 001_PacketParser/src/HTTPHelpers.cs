/*
 * Static HTTP helpers that send JSON request bodies or GET requests through HttpClient and turn
 * the response, or the failure, into a plain HttpResponseMessage or a ReturnedSaveFuncInfo result.
 * Bodies go through CreateHttpContent, which uses SerializeJsonIntoStream. The senders that take a
 * header dictionary fill in missing UserName and Password entries from AdminUser and AdminPass,
 * build one HttpRequestMessage and call EnsureSuccessStatusCode. The PostToApi, PostToApiAsync and
 * GetFromApi overloads sit above them: they create or pick a client with a timeout, may fetch an
 * Authorization token from RestTokenManagement, and call a sender. They then read the body as
 * either a WebResponse<T> envelope or a bare T. Some of them retry by calling themselves with a
 * smaller tryCount.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using PacketParser.BusinessLayer;
using PacketParser.DepartmentApiModel;
using PacketParser.Entities;
using PacketParser.HttpClients;
using Serilog;
using Encoding = System.Text.Encoding;

namespace PacketParser
{
    /// <summary>
    /// Holds no instance state; the three static properties below are the only state, and every
    /// thread and caller shares them.
    /// </summary>
    public static class HttpHelpers
    {
        /// <summary>
        /// Settable process-wide base address string with a default value.
        /// </summary>
        public static string ApiUrl { get; set; } = "http://www.api.example/";
        /// <summary>
        /// Default value for the UserName header; a sender adds it only when the caller's header
        /// dictionary has no UserName key. A change made at run time affects all later calls.
        /// </summary>
        public static string AdminUser { get; set; } = "ADMIN_USER_PLACEHOLDER";
        /// <summary>
        /// Default value for the Password header, used the same way as AdminUser and read again on
        /// each call.
        /// </summary>
        public static string AdminPass { get; set; } = "ADMIN_PASSWORD_PLACEHOLDER";


        /// <summary>
        /// Writes value as compact JSON (Formatting.None) in UTF-8 without a byte order mark. The
        /// stream stays open and is left positioned after the last byte written, so a caller that
        /// reads it back must rewind it first.
        /// </summary>
        public static void SerializeJsonIntoStream(object value, Stream stream)
        {
            if (value == null) throw new ArgumentNullException(nameof(value));
            if (stream == null) throw new ArgumentNullException(nameof(stream));

            // The buffer size is 1024 and leaveOpen is true, so disposing the writer does not
            // close the stream. CreateHttpContent needs this because it hands the same
            // MemoryStream on to StreamContent.
            using (var sw = new StreamWriter(stream, new UTF8Encoding(false), 1024, true))
            using (var jtw = new Newtonsoft.Json.JsonTextWriter(sw) { Formatting = Newtonsoft.Json.Formatting.None })
            {
                var js = Newtonsoft.Json.JsonSerializer.CreateDefault();
                js.Serialize(jtw, value);
                // Flushing the JSON writer pushes its pending output into the StreamWriter;
                // disposing the StreamWriter at the end of the using block then flushes those
                // bytes into the stream.
                jtw.Flush();
            }
        }

        /// <summary>
        /// Runs synchronously and deserializes T from the whole stream. Disposing the StreamReader
        /// also closes the source stream, so the caller cannot use it afterwards.
        /// </summary>
        public static T DeserializeJsonWithStreamAsync<T>(Stream source)
        {
            if (source == null) throw new ArgumentNullException(nameof(source));

            // StreamReader picks the encoding from a byte order mark if there is one and otherwise
            // reads UTF-8.
            using (var sr = new StreamReader(source))
            using (var jtr = new Newtonsoft.Json.JsonTextReader(sr))
            {
                var js = new Newtonsoft.Json.JsonSerializer();
                var result = js.Deserialize<T>(jtr);
                return result;
            }
        }

        /// <summary>
        /// Opens the response body as a stream and hands it to the deserializer; the stream is
        /// disposed once T is produced. A null response fails with a NullReferenceException when
        /// Content is read.
        /// </summary>
        public static async Task<T> ReadJsonResponseAsync<T>(HttpResponseMessage response)
        {
            using (var stream = await response.Content.ReadAsStreamAsync())
                return DeserializeJsonWithStreamAsync<T>(stream);
        }

        /// <summary>
        /// Returns null when content is null, and a request given that null sends no body.
        /// Otherwise it returns StreamContent over an in-memory JSON copy of content, labelled
        /// application/json.
        /// </summary>
        public static HttpContent CreateHttpContent(object content)
        {
            HttpContent httpContent = null;

            if (content != null)
            {
                var ms = new MemoryStream();
                HttpHelpers.SerializeJsonIntoStream(content, ms);
                // The serializer leaves the stream position at the end; without this rewind
                // StreamContent would start reading at the end and send an empty body.
                ms.Seek(0, SeekOrigin.Begin);
                httpContent = new StreamContent(ms);
                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            }

            return httpContent;
        }

        /// <summary>
        /// Posts content with a client that lives only for this call. A response with status 503
        /// comes back as a response instead of an exception; cancellation is rethrown without
        /// logging, and every other failure is logged through WebErrorLog and rethrown.
        /// </summary>
        public static async Task<HttpResponseMessage> PostStreamAsyncByHandleerror(object content, string url, CancellationToken cancellationToken)
        {
            var response = new HttpResponseMessage();
            try
            {
                // ResponseContentRead in the send below buffers the whole body before SendAsync
                // returns, so the caller can still read the response after this client and request
                // are disposed.
                using (HttpClient client = new HttpClient())
                {
                    using (var request = new HttpRequestMessage(HttpMethod.Post, url))

                        using (var httpContent = CreateHttpContent(content))
                        {
                            request.Content = httpContent;
                            response = await client.SendAsync(request, HttpCompletionOption.ResponseContentRead, cancellationToken);
                        }
                }


                // A non-2xx status makes this throw HttpRequestException, whose message carries
                // the code and reason phrase (for example "503 (Service Unavailable)") that the
                // catch below looks for.
                response.EnsureSuccessStatusCode();
                return response;
            }
            catch (OperationCanceledException ex)
            {
                throw;
            }
            catch (HttpRequestException ex)
            {
                // This matches only the text that EnsureSuccessStatusCode produces for a 503. In
                // that case response already holds the server's reply, so the caller gets it back
                // with its buffered body.
                if (ex.Message.Contains("503 (Service Unavailable)"))
                {
                    response.StatusCode = HttpStatusCode.ServiceUnavailable;
                    return response;
                }

                // Any other HttpRequestException is logged together with the target url and then
                // rethrown to the caller.
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Content/url/token\r\nUrl:{url}");
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "Content/url/token");
                throw;
            }
        }


        /// <summary>
        /// Posts with a new client and disposes it in the finally block. There is no catch, so
        /// network errors, cancellation and non-success statuses from EnsureSuccessStatusCode all
        /// reach the caller as exceptions.
        /// </summary>
        public static async Task<HttpResponseMessage> PostStreamAsyncByHandleError(object content, string url, Dictionary<string, string> customHeaders = null, CancellationToken cancellationToken = default)
        {
            if (customHeaders == null)
                customHeaders = new System.Collections.Generic.Dictionary<string, string>();

            // The caller's dictionary is modified in place. After the call it holds UserName and
            // Password entries even if it did not before.
            if (!customHeaders.TryGetValue("UserName", out _))
                customHeaders.Add("UserName", AdminUser);
            if (!customHeaders.TryGetValue("Password", out _))
                customHeaders.Add("Password", AdminPass);

            HttpClient client = new HttpClient();


            HttpRequestMessage request;
            try
            {
                request = new HttpRequestMessage(HttpMethod.Post, url);

                var httpContent = CreateHttpContent(content);
                request.Content = httpContent;
                if (customHeaders != null)
                    foreach (var item in customHeaders)
                    {
                        // Adding to DefaultRequestHeaders applies the pairs to every request this
                        // client sends; here that is only this one request. HttpHeaders.Add throws
                        // for values it cannot parse and for content headers such as Content-Type.
                        client.DefaultRequestHeaders.Add(item.Key, item.Value);
                    }
                var response = await client.SendAsync(request, HttpCompletionOption.ResponseContentRead, cancellationToken);
                response.EnsureSuccessStatusCode();
                return response;
            }
            finally
            {
                // The body was already buffered by ResponseContentRead, so the returned response
                // stays readable after the client is disposed.
                client?.Dispose();
            }
        }




        /// <summary>
        /// instead exeption returns  HttpResponseMessage with none sucaces StatusCode
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<HttpResponseMessage>> PostStreamAsyncByHandleError(object content, string url, HttpClient client, Dictionary<string, string> customHeaders = null, CancellationToken cancellationToken = default)
        {
            // The caller owns client, and the headers are added to its DefaultRequestHeaders,
            // where they remain after the call. The PostToApi overloads pass a new client for each
            // call, so each client receives the headers once.
            var response = new ReturnedSaveFuncInfoWithValue<HttpResponseMessage>();
            try
            {
                if (customHeaders == null)
                    customHeaders = new System.Collections.Generic.Dictionary<string, string>();

                if (!customHeaders.TryGetValue("UserName", out _))
                    customHeaders.Add("UserName", AdminUser);
                if (!customHeaders.TryGetValue("Password", out _))
                    customHeaders.Add("Password", AdminPass);
                var request = new HttpRequestMessage(HttpMethod.Post, url);
                var httpContent = CreateHttpContent(content);
                request.Content = httpContent;

                if (customHeaders != null)
                    foreach (var item in customHeaders)
                    {
                        client.DefaultRequestHeaders.Add(item.Key, item.Value);
                    }
                // ResponseHeadersRead returns once the headers arrive and leaves the body on the
                // connection. Callers such as PostToApi read the body while their client is still
                // inside its using block.
                response.value = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
                // Assigning value before this check means that when a non-2xx status throws, the
                // catch still has the real response and its StatusCode.
                response.value.EnsureSuccessStatusCode();



            }
            catch (OperationCanceledException ex)
            {
                // The error is recorded on the local result, but the rethrow means the caller
                // receives only the OperationCanceledException.
                response.AddReturnedValue(ex);
                throw;
            }
            catch (HttpRequestException ex)
            {
                WebErrorLog.Instance.Warning(ex, @"Content/url/client/header/token");
                // These two message texts mark a failure to reach the server, either name
                // resolution or the send itself. The message of each inner exception is appended
                // on its own line. For example, a send failure wrapping "Unable to connect" gives
                // "An error occurred while sending the request.\r\nUnable to connect". The text is
                // then stored behind a fixed prefix under EnSystem.Core.
                if (ex.Message.Contains("The remote name could not be resolved") || ex.Message.Contains("An error occurred while sending the request."))
                {
                    var msg = ex.Message;
                    for (Exception exx = ex.InnerException; exx != null; exx = exx.InnerException)
                        msg += "\r\n" + exx.Message;
                    response.AddError(EnSystem.Core, "دسترسی به سرور به علت قطع بودن ارتباط اینترنتی مهیا نمیباشد.\\r\\n" + msg);
                    return response;
                }

                // This is true only when EnsureSuccessStatusCode threw, because then value holds a
                // real response and any status is greater than 0. The recorded status is what
                // PostToApi later reads from ret.value.StatusCode to decide on a retry. When
                // SendAsync itself failed, value is still null and the lifted comparison is false.
                if (response?.value?.StatusCode > 0)
                {
                    response.AddReturnedHttpStatusCode(response.value.StatusCode, ex);
                    return response;
                }

                // Reached when the send failed without any response and the message matched
                // neither text; the exception is recorded without a status.
                response.AddReturnedValue(ex);
            }
            catch (Exception ex)
            {
                // Unlike the cases above, an unexpected exception is recorded, logged with the url
                // and returned inside the result rather than thrown.
                response.AddReturnedValue(ex);
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Content/url/client/header/token\r\nUrl:{url}");
            }

            return response;
        }


        /// <summary>
        /// Sends with any HTTP method through the caller's client. It fills in the same header
        /// defaults and has no catch, so every failure reaches the caller as an exception.
        /// </summary>
        public static async Task<HttpResponseMessage> SendStreamAsyncByHandleError(object content, string url, HttpClient client, HttpMethod method, Dictionary<string, string> customHeaders = null, CancellationToken cancellationToken = default)
        {
            if (customHeaders == null)
                customHeaders = new System.Collections.Generic.Dictionary<string, string>();

            if (!customHeaders.TryGetValue("UserName", out _))
                customHeaders.Add("UserName", AdminUser);
            if (!customHeaders.TryGetValue("Password", out _))
                customHeaders.Add("Password", AdminPass);
            var request = new HttpRequestMessage(method, url);

            var httpContent = CreateHttpContent(content);
            request.Content = httpContent;
            if (customHeaders != null)
                foreach (var item in customHeaders)
                {
                    client.DefaultRequestHeaders.Add(item.Key, item.Value);
                }
            var response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
            response.EnsureSuccessStatusCode();
            return response;
        }

        /// <summary>
        /// Sends a GET with no body. Unlike the POST senders it puts the headers on the request
        /// message itself, so the client's defaults are left unchanged; this lets GetFromApi pass a
        /// client that other calls also use. Cancellation is rethrown, HttpRequestException becomes
        /// errors in the result, and other exceptions are logged and rethrown.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<HttpResponseMessage>> GetStreamAsync( string url, HttpClient client, Dictionary<string, string> customHeaders = null, CancellationToken cancellationToken = default)
        {
            
            // Records which step was reached. The final catch writes it into the log, so for
            // example Line:5 means the failure happened inside SendAsync.
            var line = 0;
            var response = new ReturnedSaveFuncInfoWithValue<HttpResponseMessage>();
            try
            {
                if (customHeaders == null)
                    customHeaders = new System.Collections.Generic.Dictionary<string, string>();

                if (!customHeaders.TryGetValue("UserName", out _))
                    customHeaders.Add("UserName", AdminUser);
                if (!customHeaders.TryGetValue("Password", out _))
                    customHeaders.Add("Password", AdminPass);

                line = 1;
                var request = new HttpRequestMessage(HttpMethod.Get, url);

                
                if (customHeaders != null) {
                    line = 2;
                    foreach (var item in customHeaders)
                    {
                        line = 3;
                        // request.Headers.Add throws for content headers and for values it cannot
                        // parse. That exception goes to the last catch and is logged with Line:3.
                        request.Headers.Add(item.Key, item.Value);
                    }
                    line = 4;
                }

                line = 5;
                var res = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
                line = 6;
                response.value = response.value ?? new HttpResponseMessage();
                line = 7;
                response.value = res;
                line = 8;
                // As in the POST variant, value is set before this check, so the
                // HttpRequestException catch can read the real status code.
                response.value.EnsureSuccessStatusCode();
                 


            }
            catch (OperationCanceledException ex)
            {
                response.AddReturnedValue(ex);
                throw;
            }
            catch (HttpRequestException ex)
            {
                WebErrorLog.Instance.Warning(ex, @"Content/url/client/header/token");
                // Same connection-failure detection and message chaining as in
                // PostStreamAsyncByHandleError.
                if (ex.Message.Contains("The remote name could not be resolved") || ex.Message.Contains("An error occurred while sending the request."))
                {
                    var msg = ex.Message;
                    for (Exception exx = ex.InnerException; exx != null; exx = exx.InnerException)
                        msg += "\r\n" + exx.Message;
                    response.AddError(EnSystem.Core, "دسترسی به سرور به علت قطع بودن ارتباط اینترنتی مهیا نمیباشد.\\r\\n" + msg);
                    return response;
                }

                // A non-success status reaches here with value set, so the error is recorded with
                // that HTTP status. GetFromApi reads the status back to decide whether to retry.
                if (response?.value?.StatusCode > 0)
                {
                    response.AddReturnedHttpStatusCode(response.value.StatusCode, ex);
                    return response;
                }

                response.AddReturnedValue(ex);
            }
            catch (Exception ex)
            {
                // The exception is recorded on the local result and logged with the url and the
                // step counter, then rethrown; the GetFromApi overloads catch it in their general
                // handler.
                response.AddReturnedValue(ex);
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"url({url})\n" + $"client/header/token/Line:{line}");
                throw;
            }
            return response;
        }


        /// <summary>
        /// Posts item through PostStreamAsyncByHandleError with a new client that has the given
        /// timeout. Result.value starts as an empty WebResponse&lt;T&gt;, so Data and the status
        /// code can be set on it directly. A 502, 503, 504 or 511 status, or a TimeoutException,
        /// causes a retry after 2 seconds with tryCount reduced by one. Starting from 3 that allows
        /// at most four attempts.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<T>>> PostToApi<T,U>(U item, string url, Dictionary<string, string> headers = null,  bool strongDeserialize=false,int timeOutMilliSeconds=15000,short tryCount=3) where U:new()
        {
            var result = new ReturnedSaveFuncInfoWithValue<WebResponse<T>>
            {
                value = new WebResponse<T>()
            };
            try
            {
                if (headers == null)
                    headers = new System.Collections.Generic.Dictionary<string, string>();

                if (!headers.TryGetValue("UserName", out _))
                    headers.Add("UserName", AdminUser);
                if (!headers.TryGetValue("Password", out _))
                    headers.Add("Password", AdminPass);

                using (HttpClient ClientHttp = new HttpClient())
                {
                    // When the timeout expires, SendAsync cancels the send and throws
                    // TaskCanceledException, which is an OperationCanceledException.
                    ClientHttp.Timeout = TimeSpan.FromMilliseconds(timeOutMilliSeconds);


                    var ret = await PostStreamAsyncByHandleError(item, url, ClientHttp, headers);
                    if (!ret.HasError)
                    {
                        

                        var retStr = await ret.value.Content.ReadAsStringAsync();
                        var isWebResponse = true;
                        try
                        {
                            // JObject.Parse throws for anything that is not a JSON object, such as
                            // an array, and the indexer's key match is case-sensitive. So
                            // {"data":{...}} is read as a whole WebResponse<T>, while [1,2] or
                            // {"Data":1} is read as a bare T and stored in Data.
                            var jobject = JObject.Parse(retStr)["data"];
                            if (jobject == null) isWebResponse = false;
                        }
                        catch { isWebResponse = false; }
                        if (isWebResponse)
                            result.value = Json.FromJson<WebResponse<T>>(retStr, true);
                        else
                            result.value.Data = Json.FromJson<T>(retStr, true);

                        // Overwrites whatever status the parsed envelope carried with the status
                        // the client actually received.
                        result.value.HttpClietnStatusCode = ret.value.StatusCode;
                    }
                    else
                    {
                        // With no response at all, the status becomes 406 NotAcceptable, which is
                        // not in the retry set, so the error is recorded without a retry.
                        var statusCode = (int)(ret.value?.StatusCode ?? HttpStatusCode.NotAcceptable);
                        if (statusCode == 502 || statusCode == 503 || statusCode == 504 || statusCode == 511)
                        {
                            if (tryCount > 0)
                            {
                                await Task.Delay(2000);
                                // On a retry the same headers dictionary is passed on; it already
                                // holds UserName and Password, so the defaults are not added
                                // twice. The inner call's result replaces this one.
                                return await HttpHelpers.PostToApi<T, U>(item, url, headers, strongDeserialize, timeOutMilliSeconds, --tryCount);
                            }
                        }

                        // Copies the errors from the failed post into result, so the caller sees
                        // why it failed.
                        result.AddReturnedValue(ret);
                    }
                    if (ret.value == null)
                        ret.AddError(EnSystem.Core, "ret.value is null!!");

                }
            }
            catch (OperationCanceledException ex)
            {
                // Cancellations, including an expired client timeout, are recorded without a
                // retry.
                result.AddReturnedValue(ex);
            }
            catch (TimeoutException ex)
            {
                // The failure is recorded on this result, but if a retry happens, the retry's own
                // result is what gets returned.
                result.AddReturnedValue(ex);
                if (tryCount > 0)
                {
                    await Task.Delay(2000);
                    return await HttpHelpers.PostToApi<T,U>(item, url, headers, strongDeserialize, timeOutMilliSeconds, --tryCount);
                }

            }
            catch (HttpRequestException ex)
            {
                // A failed HTTP request is logged as a warning with its inner exception message
                // and recorded. The 2-second wait below happens before returning and is not
                // followed by a retry.
                WebErrorLog.ErrorLogInstance.Warning(ex, "Type HttpRequestException=>Inner Exception=>" + ex?.InnerException?.Message);
                result.AddReturnedValue(ex);
                await Task.Delay(2000);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                result.AddReturnedValue(ex);
            }

            return result;
        }


        /// <summary>
        /// Works like PostToApi, but first asks RestTokenManagement for an admin token with source,
        /// depUser and depPass and sends it as Authorization. A null token value becomes an empty
        /// header. The token is fetched again on every attempt, because a retry re-enters this
        /// method.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<T>>> PostToApiByAdminToken<T, U>(U item, string url, string depUser,string depPass, ENSource source=ENSource.None, Dictionary<string, string> headers = null,  bool strongDeserialize=false,int timeOutMilliSeconds=15000, short tryCount = 3) where U : new()
        {
            var result = new ReturnedSaveFuncInfoWithValue<WebResponse<T>>
            {
                value = new WebResponse<T>()
            };
            try
            {
                if (headers == null)
                    headers = new System.Collections.Generic.Dictionary<string, string>();

                if (!headers.TryGetValue("UserName", out _))
                    headers.Add("UserName", AdminUser);
                if (!headers.TryGetValue("Password", out _))
                    headers.Add("Password", AdminPass);

                using (HttpClient ClientHttp = new HttpClient())
                {
                    ClientHttp.Timeout = TimeSpan.FromMilliseconds(timeOutMilliSeconds);

                    var token = await new RestTokenManagement(source, depUser, depPass).GetAdminToken();
                    // The indexer on the else path replaces any Authorization entry, whether the
                    // caller supplied it or an earlier attempt left it in the shared dictionary,
                    // with the token fetched just now.
                    if (headers == null)
                    {
                        headers = new Dictionary<string, string>() { { "Authorization", token.value ?? @"" } };
                    }
                    else
                        headers["Authorization"] = token.value ?? @"";

                    var ret = await PostStreamAsyncByHandleError(item, url, ClientHttp, headers);
                    if (!ret.HasError)
                    {
                        var retStr = await ret.value.Content.ReadAsStringAsync();

                        // Parsing order is the reverse of PostToApi: the body is tried first as a
                        // bare T, and only a null result falls back to reading it as a
                        // WebResponse<T> envelope.
                        var data =Json.FromJson<T>(retStr, false);
                        if(data== null)
                            result.value = Json.FromJson<WebResponse<T>>(retStr, true);
                        else
                            result.value.Data = data;
                        result.value.HttpClietnStatusCode = ret.value.StatusCode;
                    }
                    else
                    {
                        // Same retry rule as PostToApi: a missing response counts as 406 and is
                        // not retried; 502, 503, 504 and 511 are retried while tryCount is above
                        // 0.
                        var statusCode = (int)(ret.value?.StatusCode ?? HttpStatusCode.NotAcceptable);
                        if (statusCode == 502 || statusCode == 503 || statusCode == 504 || statusCode == 511)
                        {
                            if (tryCount > 0)
                            {
                                await Task.Delay(2000);
                                return await HttpHelpers.PostToApiByAdminToken<T, U>(item, url, depUser, depPass, source, headers, strongDeserialize, timeOutMilliSeconds, --tryCount);
                            }
                        }

                        result.AddReturnedValue(ret);
                    }
                    if (ret.value == null)
                        ret.AddError(EnSystem.Core, "ret.value is null!!");

                }
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation is recorded and not retried; a TimeoutException below is retried
                // with the same depUser, depPass and source.
                result.AddReturnedValue(ex);
            }
            catch (TimeoutException ex)
            {
                result.AddReturnedValue(ex);
                if (tryCount > 0)
                {
                    await Task.Delay(2000);
                    return await HttpHelpers.PostToApiByAdminToken<T, U>(item, url, depUser, depPass, source, headers, strongDeserialize, timeOutMilliSeconds, --tryCount);
                }

            }
            catch (HttpRequestException ex)
            {
                // Logged as a warning and recorded; returns after a 2-second wait without trying
                // again.
                WebErrorLog.ErrorLogInstance.Warning(ex, "Type HttpRequestException=>Inner Exception=>" + ex?.InnerException?.Message);
                result.AddReturnedValue(ex);
                await Task.Delay(2000);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                result.AddReturnedValue(ex);
            }

            return result;
        }

        /// <summary>
        /// Same flow and parsing as PostToApiByAdminToken, except that the Authorization value
        /// comes from GetToken instead of GetAdminToken.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<T>>> PostToApi<T, U>(U item, string url, string depUser,string depPass,ENSource source=ENSource.None, Dictionary<string, string> headers = null, bool strongDeserialize = false, int timeOutMilliSeconds = 15000, short tryCount = 3) where U : new()
        {
            var result = new ReturnedSaveFuncInfoWithValue<WebResponse<T>>
            {
                value = new WebResponse<T>()
            };

            try
            {
                if (headers == null)
                    headers = new System.Collections.Generic.Dictionary<string, string>();

                if (!headers.TryGetValue("UserName", out _))
                    headers.Add("UserName", AdminUser);
                if (!headers.TryGetValue("Password", out _))
                    headers.Add("Password", AdminPass);

                using (HttpClient ClientHttp = new HttpClient())
                {
                    ClientHttp.Timeout = TimeSpan.FromMilliseconds(timeOutMilliSeconds);

                    // The token is fetched on each attempt; a null value is sent as an empty
                    // Authorization header.
                    var token = await new RestTokenManagement(source, depUser,depPass).GetToken();
                    if (headers == null)
                    {
                        headers = new Dictionary<string, string>() { { "Authorization", token.value ?? @"" } };
                    }
                    else
                        headers["Authorization"] = token.value ?? @"";


                    // Headers now carry UserName, Password and Authorization, and
                    // PostStreamAsyncByHandleError adds them to this call's new client.
                    var ret = await PostStreamAsyncByHandleError(item, url, ClientHttp, headers);
                    if (!ret.HasError)
                    {
                        var retStr = await ret.value.Content.ReadAsStringAsync();
                        var data = Json.FromJson<T>(retStr, false);
                        if (data == null)
                            result.value = Json.FromJson<WebResponse<T>>(retStr, true);
                        else
                            result.value.Data = data;
                        result.value.HttpClietnStatusCode = ret.value.StatusCode;
                    }
                    else
                    {
                        var statusCode = (int)(ret.value?.StatusCode ?? HttpStatusCode.NotAcceptable);
                        // A 502, 503, 504 or 511 status is retried after 2 seconds while tryCount
                        // is above 0; any other failure is copied into the result.
                        if (statusCode == 502 || statusCode == 503 || statusCode == 504 || statusCode == 511)
                        {
                            if (tryCount > 0)
                            {
                                await Task.Delay(2000);
                                return await HttpHelpers.PostToApi<T, U>(item, url, depUser, depPass, source, headers, strongDeserialize, timeOutMilliSeconds, --tryCount);
                            }
                        }

                        result.AddReturnedValue(ret);
                    }
                    if (ret.value == null)
                        ret.AddError(EnSystem.Core, "ret.value is null!!");

                }
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation, including an expired client timeout, is recorded and not retried.
                result.AddReturnedValue(ex);
            }
            catch (TimeoutException ex)
            {
                result.AddReturnedValue(ex);
                if (tryCount > 0)
                {
                    await Task.Delay(2000);
                    return await HttpHelpers.PostToApi<T, U>(item, url, depUser, depPass, source, headers, strongDeserialize, timeOutMilliSeconds, --tryCount);
                }

            }
            catch (HttpRequestException ex)
            {
                // Logged as a warning, recorded, and returned after a 2-second wait without a
                // retry.
                WebErrorLog.ErrorLogInstance.Warning(ex, "Type HttpRequestException=>Inner Exception=>" + ex?.InnerException?.Message);
                result.AddReturnedValue(ex);
                await Task.Delay(2000);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                result.AddReturnedValue(ex);
            }

            return result;
        }




        /// <summary>
        /// Posts item with a token from GetToken and reports only success or failure; the response
        /// body is never read. Status-based retries are not made here; only a TimeoutException
        /// caught by this method leads to another attempt.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> PostToApi<U>(U item, string url, string depUser,string depPass,ENSource source, Dictionary<string, string> headers = null, bool strongDeserialize = false, int timeOutMilliSeconds = 15000, short tryCount = 3) where U : new()
        {
            var ret = new ReturnedSaveFuncInfo();

            try
            {
                if (headers == null)
                    headers = new System.Collections.Generic.Dictionary<string, string>();

                if (!headers.TryGetValue("UserName", out _))
                    headers.Add("UserName", AdminUser);
                if (!headers.TryGetValue("Password", out _))
                    headers.Add("Password", AdminPass);
                using (HttpClient ClientHttp = new HttpClient())
                {
                    // The token is fetched before the timeout is set; the token request does not
                    // use this client.
                    var token = await new RestTokenManagement(source, depUser,depPass).GetToken();
                    if (headers == null)
                    {
                        headers = new Dictionary<string, string>() { { "Authorization", token.value ?? @"" } };
                    }
                    else
                        headers["Authorization"] = token.value ?? @"";

                    ClientHttp.Timeout = TimeSpan.FromMilliseconds(timeOutMilliSeconds);
                    var response = await PostStreamAsyncByHandleError(item, url, ClientHttp, headers);
                    // Merges the errors that PostStreamAsyncByHandleError recorded, such as HTTP
                    // status or connection errors, into ret. The response itself is not returned
                    // and its client is disposed at the end of the using block.
                    ret.AddReturnedValue(response);
                }
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation is recorded without a retry.
                ret.AddReturnedValue(ex);
            }
            catch (TimeoutException ex)
            {
                ret.AddReturnedValue(ex);
                if (tryCount > 0)
                {
                    await Task.Delay(2000);
                    return await HttpHelpers.PostToApi<U>(item, url, depUser, depPass, source, headers, strongDeserialize, timeOutMilliSeconds, --tryCount);
                }

            }
            catch (HttpRequestException ex)
            {
                // Logged as a warning and recorded; returns after a 2-second wait.
                WebErrorLog.ErrorLogInstance.Warning(ex, "Type HttpRequestException=>Inner Exception=>" + ex?.InnerException?.Message);
                ret.AddReturnedValue(ex);
                await Task.Delay(2000);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }


        /// <summary>
        /// Same as the overload above but sends no Authorization header, only the UserName and
        /// Password entries.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> PostToApi<U>(U item, string url, Dictionary<string, string> headers = null,  bool strongDeserialize=false,int timeOutMilliSeconds=15000,short tryCount=3) where U:new()
        {
            var ret = new ReturnedSaveFuncInfo();

            try
            {
                if (headers == null)
                    headers = new System.Collections.Generic.Dictionary<string, string>();

                if (!headers.TryGetValue("UserName", out _))
                    headers.Add("UserName", AdminUser);
                if (!headers.TryGetValue("Password", out _))
                    headers.Add("Password", AdminPass);
                using (HttpClient ClientHttp = new HttpClient())
                {
                    ClientHttp.Timeout = TimeSpan.FromMilliseconds(timeOutMilliSeconds);
                    // A non-success status does not throw here; it arrives as errors inside
                    // response and is merged into ret.
                    var response =await PostStreamAsyncByHandleError(item, url, ClientHttp, headers);
                    ret.AddReturnedValue(response);
                }
            }
            catch (OperationCanceledException ex)
            {
                ret.AddReturnedValue(ex);
            }
            catch (TimeoutException ex)
            {
                // Only a TimeoutException caught here leads to another attempt, after 2 seconds
                // with tryCount reduced by one.
                ret.AddReturnedValue(ex);
                if (tryCount > 0)
                {
                    await Task.Delay(2000);
                    return await HttpHelpers.PostToApi<U>(item, url, headers, strongDeserialize, timeOutMilliSeconds, --tryCount);
                }

            }
            catch (HttpRequestException ex)
            {
                WebErrorLog.ErrorLogInstance.Warning(ex, "Type HttpRequestException=>Inner Exception=>" + ex?.InnerException?.Message);
                ret.AddReturnedValue(ex);
                await Task.Delay(2000);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }


        /// <summary>
        /// Extension method on the url string. It gets an admin token first and returns at once
        /// with the token's errors if that fails; AddReturnedValue returns the result it was called
        /// on, which allows the chained HasError. The UserName and Password headers are then set to
        /// the department credentials, overwriting any values the caller supplied, instead of the
        /// admin defaults.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<T>>> GetFromApi<T>(this string url, string depUserName,string depPassword,ENSource source = ENSource.None,CancellationToken token = default,short tryCount = 3, Dictionary<string, string> headers = null,  int timeOutMilliSeconds=15000)
        {
            var result = new ReturnedSaveFuncInfoWithValue<WebResponse<T>>
            {
                value = new WebResponse<T>()
            };
            try
            {
                var defToken = await new RestTokenManagement(source, depUserName,depPassword).GetAdminToken(token);
                if (result.AddReturnedValue(defToken).HasError)
                {
                    return result;
                }
                if (headers == null)
                {
                    headers = new Dictionary<string, string>() { { "Authorization", defToken.value ?? @"" } };
                }
                else
                    headers["Authorization"] = defToken.value ?? @"";
                headers["UserName"] = depUserName ?? @"";
                headers["Password"] = depPassword ?? @"";
                // Each call creates and disposes its own client. The send below is given default
                // instead of token, so the caller's token is passed only to GetAdminToken.
                using (HttpClient clientHttp = new HttpClient())
                {
                    clientHttp.Timeout = TimeSpan.FromMilliseconds(timeOutMilliSeconds);
                    var ret = await GetStreamAsync(url, clientHttp, headers, default);
                    if (!ret.HasError)
                    {
                        var retStr = await ret.value.Content.ReadAsStringAsync();

                        var data = Json.FromJson<T>(retStr, false);
                        if (data == null)
                            result.value = Json.FromJson<WebResponse<T>>(retStr, true);
                        else
                            result.value.Data = data;
                        result.value.HttpClietnStatusCode = ret.value.StatusCode;
                    }
                    else
                    {
                        // A missing response counts as status 0, which is not in the retry set.
                        var statusCode = (int)(ret.value?.StatusCode ?? 0);
                        if (statusCode == 502 || statusCode == 503 || statusCode == 504 || statusCode == 511)
                        {
                            if (tryCount > 0)
                            {
                                // Random.Next(2000) waits between 0 and 1999 ms, so clients that
                                // fail together do not all retry at the same moment.
                                await Task.Delay(new Random().Next(2000));
                                // The retry receives the same headers dictionary; the next
                                // attempt's Authorization, UserName and Password overwrite the old
                                // entries through the indexer.
                                return await url.GetFromApi<T>(depUserName, depPassword, source, token,--tryCount, headers, timeOutMilliSeconds);
                            }
                        }
                        result.AddReturnedValue(ret);
                    }
                }

            }
            catch (OperationCanceledException ex)
            {
                result.AddReturnedValue(ex);
            }
            catch (HttpRequestException ex)
            {
                // HttpRequestException is recorded without logging and without a retry.
                result.AddReturnedValue(ex);
            }
            catch (TimeoutException ex)
            {

                // A TimeoutException is retried after 2 seconds, and the timeout is recorded only
                // once no tries are left.
                if (tryCount > 0)
                {
                    await Task.Delay(2000);
                    return await url.GetFromApi<T>(depUserName, depPassword, source, token,--tryCount, headers, timeOutMilliSeconds);
                }

                result.AddReturnedValue(ex);
            }
            catch (Exception ex)
            {
                // This also catches the exceptions that GetStreamAsync logs and rethrows, so the
                // caller receives them as errors rather than as exceptions.
                result.AddReturnedValue(ex);
            }
            return result;
        }

        /// <summary>
        /// Throws ArgumentException for a null or empty url before anything is sent; all later
        /// failures are returned as errors in the result. It uses CacheableHttpClient.Default when
        /// that is not null, and otherwise a client of its own that is disposed afterwards.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<T>>> GetFromApi<T>(this string url,CancellationToken token = default, short tryCount = 3, Dictionary<string, string> headers = null,  int timeOutMilliSeconds=15000)
        {
            if (string.IsNullOrEmpty(url))
                throw new ArgumentException(@"url");

            var result = new ReturnedSaveFuncInfoWithValue<WebResponse<T>>
            {
                value = new WebResponse<T>()
            };
            try
            {
                var sharedClient = CacheableHttpClient.Default;
                // A using statement over null is legal in C#; no dispose runs when the shared
                // client is used.
                using (HttpClient ownedClient = sharedClient == null ? new HttpClient() : null)
                {
                    var clientHttp = ownedClient ?? sharedClient;
                    // The timeout is set only on the client this call owns. HttpClient refuses a
                    // Timeout change after it has sent a request, and the shared client serves
                    // other callers as well.
                    if (ownedClient != null)
                        clientHttp.Timeout = TimeSpan.FromMilliseconds(timeOutMilliSeconds);
                    if (headers == null)
                        headers = new System.Collections.Generic.Dictionary<string, string>();

                    if (!headers.TryGetValue("UserName", out _))
                        headers.Add("UserName", AdminUser);
                    if (!headers.TryGetValue("Password", out _))
                        headers.Add("Password", AdminPass);
                    // GetStreamAsync puts the headers on the request message, so the shared
                    // client's default headers stay unchanged.
                    var ret = await GetStreamAsync(url, clientHttp, headers, token);
                    if (ret.HasError)
                    {
                        var statusCode = (int)(ret.value?.StatusCode ?? 0);
                        if (statusCode == 502 || statusCode == 503 || statusCode == 504 || statusCode == 511)
                        {
                            if (tryCount > 0)
                            {
                                await Task.Delay(2000);
                                // Status-based retries keep the same timeout and cancellation
                                // token and wait a fixed 2 seconds.
                                return await url.GetFromApi<T>(token,--tryCount, headers, timeOutMilliSeconds);
                            }
                        }
                        result.AddReturnedValue(ret);
                    }
                    else
                    {
                        var retStr = await ret.value.Content.ReadAsStringAsync();
                        var isWebResponse = true;
                        try
                        {
                            // As in PostToApi, only a JSON object with a case-sensitive "data" key
                            // is treated as an envelope.
                            if (JObject.Parse(retStr)["data"] == null) isWebResponse = false;
                        }
                        catch { isWebResponse = false; }
                        // An envelope that deserializes to null falls back to the bare T path. So
                        // {"data":…} that cannot be read as WebResponse<T> is still tried as T.
                        var envelope = isWebResponse ? Json.FromJson<WebResponse<T>>(retStr, false) : null;
                        if (envelope != null)
                            result.value = envelope;
                        else
                            result.value.Data = Json.FromJson<T>(retStr);
                        result.value.HttpClietnStatusCode = ret.value.StatusCode;
                    }
                }
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation from the token or from an expired owned-client timeout is recorded
                // without a retry.
                result.AddReturnedValue(ex);
            }
            catch (HttpRequestException ex)
            {
                result.AddReturnedValue(ex);
            }
            catch (TimeoutException ex)
            {
                if (tryCount > 0)
                {
                    await Task.Delay(2000);
                    // Each timeout retry adds 5000 ms. Starting from 15000 and tryCount 3, the
                    // attempts use 15000, 20000, 25000 and 30000 ms; the longer limit takes effect
                    // only when this call owns its client.
                    return await url.GetFromApi<T>(token,--tryCount, headers, timeOutMilliSeconds + 5000);
                }
                result.AddReturnedValue(ex);
            }
            catch (Exception ex)
            {
                // Serilog logs the url as a destructured Url property under this fixed message
                // template.
                Log.Error(ex, @"11/url:{@Url}", url);
                result.AddReturnedValue(ex);
            }
            return result;
        }


        /// <summary>
        /// Posts with a client used only for this call and reads the body as a string before
        /// checking the status. Reading it buffers the content, so the returned response stays
        /// readable after the client is disposed. No header defaults are added, and every exception
        /// reaches the caller.
        /// </summary>
        public static async Task<HttpResponseMessage> PostStreamAsync(object content, string url, CancellationToken cancellationToken)
        {
            var response = new HttpResponseMessage();
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    using (var request = new HttpRequestMessage(HttpMethod.Post, url))

                        using (var httpContent = CreateHttpContent(content))
                        {
                            request.Content = httpContent;
                            response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
                            var bodyresponse = await response.Content.ReadAsStringAsync();
                            response.EnsureSuccessStatusCode();
                            return response;
                        }
                }
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Same behaviour as the header-taking PostStreamAsyncByHandleError: a new client, header
        /// defaults added to the caller's dictionary and placed on the client, a buffered body, and
        /// every failure thrown.
        /// </summary>
        public static async Task<HttpResponseMessage> PostStreamAsync(object content, string url, Dictionary<string, string> customHeaders = null, CancellationToken cancellationToken = default)
        {
            if (customHeaders == null)
                customHeaders = new System.Collections.Generic.Dictionary<string, string>();

            if (!customHeaders.TryGetValue("UserName", out _))
                customHeaders.Add("UserName", AdminUser);
            if (!customHeaders.TryGetValue("Password", out _))
                customHeaders.Add("Password", AdminPass);

            HttpClient client = new HttpClient();

            HttpRequestMessage request;
            try
            {
                request = new HttpRequestMessage(HttpMethod.Post, url);

                var httpContent = CreateHttpContent(content);
                request.Content = httpContent;
                if (customHeaders != null)
                    foreach (var item in customHeaders)
                    {
                        client.DefaultRequestHeaders.Add(item.Key, item.Value);
                    }
                var response = await client.SendAsync(request, HttpCompletionOption.ResponseContentRead, cancellationToken);
                response.EnsureSuccessStatusCode();
                return response;
            }
            finally
            {
                client?.Dispose();
            }
        }

        /// <summary>
        /// Uses the caller's client and leaves the headers on its DefaultRequestHeaders. The body
        /// is not buffered (ResponseHeadersRead), so client must stay undisposed until the caller
        /// has read it. Failures are rethrown unchanged.
        /// </summary>
        public static async Task<HttpResponseMessage> PostStreamAsync(object content, string url, HttpClient client, Dictionary<string, string> customHeaders = null, CancellationToken cancellationToken = default)
        {
            var response = new HttpResponseMessage();
            try
            {
                var request = new HttpRequestMessage(HttpMethod.Post, url);
                var httpContent = CreateHttpContent(content);
                request.Content = httpContent;

                if (customHeaders == null)
                    customHeaders = new System.Collections.Generic.Dictionary<string, string>();

                if (!customHeaders.TryGetValue("UserName", out _))
                    customHeaders.Add("UserName", AdminUser);
                if (!customHeaders.TryGetValue("Password", out _))
                    customHeaders.Add("Password", AdminPass);
                if (customHeaders != null)
                    foreach (var item in customHeaders)
                    {
                        client.DefaultRequestHeaders.Add(item.Key, item.Value);
                    }
                response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
                response.EnsureSuccessStatusCode();
            }
            catch (Exception ex)
            {
                throw;
            }

            return response;

        }

        /// <summary>
        /// Same as SendStreamAsyncByHandleError: any HTTP method, with a null content giving a
        /// request without a body, as for a GET. A non-success status throws.
        /// </summary>
        public static async Task<HttpResponseMessage> SendStreamAsync(object content, string url, HttpClient client, HttpMethod method, Dictionary<string, string> customHeaders = null, CancellationToken cancellationToken = default)
        {
            if (customHeaders == null)
                customHeaders = new System.Collections.Generic.Dictionary<string, string>();

            if (!customHeaders.TryGetValue("UserName", out _))
                customHeaders.Add("UserName", AdminUser);
            if (!customHeaders.TryGetValue("Password", out _))
                customHeaders.Add("Password", AdminPass);
            var request = new HttpRequestMessage(method, url);

            var httpContent = CreateHttpContent(content);
            request.Content = httpContent;
            if (customHeaders != null)
                foreach (var item in customHeaders)
                {
                    client.DefaultRequestHeaders.Add(item.Key, item.Value);
                }
            var response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
            response.EnsureSuccessStatusCode();
            return response;
        }

        /// <summary>
        /// Takes the token source and credentials from loginInfo and passes the cancellation token
        /// to GetToken and to each retry, but not to the post itself. A token error is returned at
        /// once. The default tryCount of 5 allows up to six attempts for 502, 503, 504, 511 or a
        /// TimeoutException.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<T>>> PostToApiAsync<T, U>(U item, string url, LoginInfo loginInfo, Dictionary<string, string> headers, int timeOutMilliSeconds = 15000, short tryCount = 5, CancellationToken token = default) where U : new()
        {
            var result = new ReturnedSaveFuncInfoWithValue<WebResponse<T>>
            {
                value = new WebResponse<T>()
            };
            try
            {
                if (headers == null)
                    headers = new System.Collections.Generic.Dictionary<string, string>();

                if (!headers.TryGetValue("UserName", out _))
                    headers.Add("UserName", AdminUser);
                if (!headers.TryGetValue("Password", out _))
                    headers.Add("Password", AdminPass);
                // A null loginInfo throws NullReferenceException here; it is caught by the general
                // handler, logged and recorded.
                var depToken = await new RestTokenManagement(loginInfo.Source, loginInfo.UserName, loginInfo.Password).GetToken(token);
                if (result.AddReturnedValue(depToken).HasError)
                {
                    return result;
                }
                if (headers == null)
                {
                    headers = new Dictionary<string, string>() { { "Authorization", depToken.value ?? @"" } };
                }
                else
                    headers["Authorization"] = depToken.value ?? @"";


                using (HttpClient ClientHttp = new HttpClient())
                {
                    ClientHttp.Timeout = TimeSpan.FromMilliseconds(timeOutMilliSeconds);


                    var ret = await PostStreamAsyncByHandleError(item, url, ClientHttp, headers);
                    if (!ret.HasError)
                    {
                        var retStr = await ret.value.Content.ReadAsStringAsync();

                        // Same order as the token-based PostToApi: bare T first, then the
                        // WebResponse<T> envelope when that gives null.
                        var data = Json.FromJson<T>(retStr, false);
                        if (data == null)
                            result.value = Json.FromJson<WebResponse<T>>(retStr, true);
                        else
                            result.value.Data = data;

                        result.value.HttpClietnStatusCode = ret.value.StatusCode;
                    }
                    else
                    {
                        var statusCode = (int)(ret.value?.StatusCode ?? HttpStatusCode.NotAcceptable);
                        if (statusCode == 502 || statusCode == 503 || statusCode == 504 || statusCode == 511)
                        {
                            if (tryCount > 0)
                            {
                                await Task.Delay(2000);
                                // The retry reuses loginInfo and fetches a fresh token, which
                                // replaces the Authorization entry left in headers by this
                                // attempt.
                                return await HttpHelpers.PostToApiAsync<T, U>(item, url, loginInfo, headers, timeOutMilliSeconds, --tryCount, token);
                            }
                        }

                        result.AddReturnedValue(ret);
                    }
                    if (ret.value == null)
                        ret.AddError(EnSystem.Core, "ret.value is null!!");

                }
            }
            catch (OperationCanceledException ex)
            {
                result.AddReturnedValue(ex);
            }
            catch (TimeoutException ex)
            {
                // The timeout is recorded, then retried after 2 seconds while tries remain, in
                // which case the retry's result is returned instead.
                result.AddReturnedValue(ex);
                if (tryCount > 0)
                {
                    await Task.Delay(2000);
                    return await HttpHelpers.PostToApiAsync<T, U>(item, url, loginInfo, headers, timeOutMilliSeconds, --tryCount, token);
                }

            }
            catch (HttpRequestException ex)
            {
                // Logged as a warning and recorded; returns after a 2-second wait without a retry.
                WebErrorLog.ErrorLogInstance.Warning(ex, "Type HttpRequestException=>Inner Exception=>" + ex?.InnerException?.Message);
                result.AddReturnedValue(ex);
                await Task.Delay(2000);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                result.AddReturnedValue(ex);
            }

            return result;
        }

    }




}
