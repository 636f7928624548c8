/*
 * Obtains and caches bearer tokens for a department user, either a plain login token or an admin
 * token. Tokens live in a static dictionary shared by every instance and guarded by ListLock.
 * Entries are keyed by the department username, and admin entries carry an "admin:" prefix.
 * GetToken and GetAdminToken check the cache: on a miss they log in through the matching GetNew
 * method, and on a hit NewOrKeeptoken either returns the cached token or drops it and logs in
 * again. Failures and cancellation are reported through the returned result rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using Serilog;

namespace PacketParser.DepartmentApiModel
{
    public class RestTokenManagement
    {
        private ENSource Source { get; set; }
        /// <summary>
        /// Static, so cached tokens outlive any one instance and are shared by every caller using
        /// the same username; every read and write goes through ListLock.
        /// </summary>
        private static Dictionary<string , RestTokenMini>ListActiveUser = new();
        private static readonly object ListLock = new();

        /// <summary>
        /// Keeps the two token kinds apart for one user: for username dep1 the plain entry is
        /// "dep1" and the admin entry is "admin:dep1".
        /// </summary>
        private string CacheKey(bool isAdmin)
        {
            return isAdmin ? "admin:" + DepUserName : DepUserName;
        }

        /// <summary>
        /// Only the lookup runs under the lock, so another caller may replace or remove the entry
        /// right after it is returned.
        /// </summary>
        private bool TryGetCached(bool isAdmin, out RestTokenMini restToken)
        {
            lock (ListLock)
            {
                return ListActiveUser.TryGetValue(CacheKey(isAdmin), out restToken);
            }
        }

        private string DepUserName { get; set; } = "";
        private string DepPassword { get; set; } = "";

        public RestTokenManagement(ENSource source , string depUserUsername, string depPassword)
        {
            DepUserName = depUserUsername;
            DepPassword = depPassword;
            Source = source;
        }

        /// <summary>
        /// Returns the cached plain token while it still has more than 60 seconds to live,
        /// otherwise logs in anew; an already cancelled token yields an error result before the
        /// cache is read.
        /// </summary>
        public async Task<ReturnedSaveFuncInfoWithValue<string>> GetToken(CancellationToken token = default)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<string>();
       
            try
            {
                RestTokenMini restToken;
                if (token.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled();
                }
                
                if (!TryGetCached(false, out restToken))
                {
                    ret.AddReturnedValue(await GetNewToken(token));
                    
                }
                else
                {
                    ret.AddReturnedValue(await NewOrKeeptoken(restToken, token , false));
                }

               
                
            }
            catch (Exception exception)
            {
                Log.Error(exception.Message);
                ret.AddReturnedValue(exception);               
            }

            return ret;
        }
        
        /// <summary>
        /// Same flow as GetToken, but it uses the admin cache entry and the admin login path.
        /// </summary>
        public async Task<ReturnedSaveFuncInfoWithValue<string>> GetAdminToken(CancellationToken token = default)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<string>();
       
            try
            {
                RestTokenMini restToken;
                if (token.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled();
                }
                
                
                if (!TryGetCached(true, out restToken))
                {
                    ret.AddReturnedValue(await GetNewAdminToken(token));
                    
                }
                else
                {
                    ret.AddReturnedValue(await NewOrKeeptoken(restToken, token , true));
                }

                
                
            }
            catch (Exception exception)
            {
                Log.Error(exception.Message);
                ret.AddReturnedValue(exception);               
            }

            return ret;
        }
        
        
        private async Task<ReturnedSaveFuncInfoWithValue<string>> GetNewAdminToken(CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<string>();
            ret.value = "";
            try
            {
                if (token.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled();
                }
                
                // The admin login needs the department user's stored name and password, so that
                // user is loaded first; any error from the lookup is returned as it is.
                var dep = await DepUserClient.GetUser(DepUserName, DepPassword, Source, token);
                if (ret.AddReturnedValue(dep).HasError)
                {
                    return ret;
                }

                 // Combines the department user's credentials with the admin credentials held by
                 // DepClient into one login request.
                 AdminLoginModel Loginmodel = new AdminLoginModel()
                {
                    Username =    dep.value.Name,
                    Password = dep.value.Pass,
                    AdminUsername = DepClient.UserName,
                    AdminPassword = DepClient.Pass
                };
                 if (token.IsCancellationRequested)
                 {
                     return ret.AddErrorTokenIsCancelled();
                 }
                var Response = await HttpHelpers.PostToApi<GenericApiResponse<RestTokenMini>, AdminLoginModel>(Loginmodel, $"{HttpHelpers.ApiUrl}adminlogin");
                if (!Response.HasError)
                {
                    ret.value = Response.value?.Data?.Result?.Token;
                    // A successful HTTP call whose payload has no token is still a failure: an
                    // error result is returned and nothing is cached.
                    if (Response.value?.Data?.Result?.Token == null)
                    {
                        return ret.AddError($"مجوز دسترسی به این قسمت از سمت سرور تایید نشد");
                    }
                    // Stores the whole RestTokenMini so NewOrKeeptoken can check its expiry later;
                    // two callers that miss at the same time may both log in, and the later write
                    // wins.
                    lock (ListLock) { ListActiveUser[CacheKey(true)] = Response.value.Data.Result; }

                    ret.value = Response?.value?.Data?.Result?.Token ?? "";
                }
                else
                {
                    ret.AddReturnedValue(Response);
                }

            }
            catch (Exception exception)
            {
                Log.Error(exception.Message);
                ret.AddReturnedValue(exception);                
            }

            return ret;
        }
        /// <summary>
        /// Public, so callers can force a fresh plain login; a token it receives replaces any
        /// cached plain entry for this username.
        /// </summary>
        public async Task<ReturnedSaveFuncInfoWithValue<string>> GetNewToken(CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<string>();
            ret.value = "";
            try
            {
                if (token.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled();
                }
                SimpleLoginModel Loginmodel = new SimpleLoginModel()
                {
                    Username = DepUserName,
                    Password = DepPassword,
                };
                if (token.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled();
                }
                var Response = await HttpHelpers.PostToApi<GenericApiResponse<RestTokenMini>, SimpleLoginModel>(Loginmodel, $"{HttpHelpers.ApiUrl}login");
                if (!Response.HasError)
                {
                    ret.value = Response.value?.Data.Result?.Token ;
                    if (Response == null || Response.value?.Data.Result?.Token == null)
                    {
                        return ret.AddError($"مجوز دسترسی به این قسمت از سمت سرور تایید نشد");
                    }  
                    lock (ListLock) { ListActiveUser[CacheKey(false)] = Response.value.Data.Result; }

                    ret.value = Response?.value?.Data.Result?.Token ?? "";
                }
                else
                {
                    ret.AddReturnedValue(Response);
                }

            }
            catch (Exception exception)
            {
                Log.Error(exception.Message);
                ret.AddReturnedValue(exception);                
            }

            return ret;
        }
        /// <summary>
        /// Decides whether a cached token can be reused. It is kept only while its expiry is more
        /// than 60 seconds ahead. A token expiring 30 seconds from now fails the check, so its
        /// entry is removed and a new login of the requested kind runs. A null token also fails the
        /// check and is replaced.
        /// </summary>
        private async Task<ReturnedSaveFuncInfoWithValue<string>> NewOrKeeptoken(RestTokenMini Resttoken, CancellationToken token , bool isAdmin)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<string>();
            ret.value = "";
            try
            {
                if (token.IsCancellationRequested)
                {
                    ret.AddErrorTokenIsCancelled();
                }
                
                if (Resttoken?.ExpirationDate > DateTime.Now.AddSeconds(60))
                {
                    ret.value = Resttoken?.Token;
                }
                else
                {
                    // The stale entry is removed before the new login, so a failed login leaves no
                    // cached token under this key.
                    lock (ListLock) { ListActiveUser.Remove(CacheKey(isAdmin)); }
                    if (isAdmin )
                    {
                        ret.AddReturnedValue(await GetNewAdminToken(token));
                    }
                    else
                    {
                        ret.AddReturnedValue(await GetNewToken(token));
                    }
                }

            }
            catch (Exception exception)
            {
                Log.Error(exception.Message);
                ret.AddReturnedValue(exception);               
            }
            return ret;
        }
        
    }
}
