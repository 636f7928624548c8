/*
 * Loads and saves site connection entries kept in a JSON text file, holding them in a static
 * cache. WebSiteInformation.Get reads the file once, rewrites an old host address in the text and
 * in each Url, and parses a list. Later calls return the cached list whatever path they pass, and
 * Save replaces the cache before writing. WebSiteInformations_old follows the same cache-then-file
 * pattern for a single object in a different file, using its Serializable base for text
 * conversion. Failures in both are logged through WebErrorLog and give an empty result instead of
 * an exception.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace PacketParser.Settings.Host
{
    public class WebSiteInformation
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Url { get; set; }
        public ENSource Source { get; set; } = ENSource.WebSite;
        public string SignalRUrl { get; set; } = "https://api.hubhost.example/hubCore";
        public static string PathServer { get; set; }
        /// <summary>
        /// True only when UserName has text. Password and Url are not checked, so an entry with a
        /// user name but no Url still counts as valid.
        /// </summary>
        public bool DataValid()
        {
            try
            {
                return !String.IsNullOrEmpty(UserName);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return false;
            }
        }
        /// <summary>
        /// Shared by all callers for the life of the process. Null means nothing has been loaded
        /// yet; once set, only Save replaces it.
        /// </summary>
        private static List<WebSiteInformation> Catched = null;
        public static List<WebSiteInformation> Get(string Path)
        {
            using var mslog = new JaegerMonitor();
            try
            {
                // PathServer is recomputed on every call, even a cached one, by removing every
                // occurrence of FileName from Path. A path ending in a folder plus
                // SiteConnectionConfig.txt leaves just that folder with its trailing separator.
                PathServer = Path.Replace(FileName, "");
                if (Catched is not null)
                {
                    return Catched;
                }
                // A missing file, empty text or null parse result each cache an empty list, so the
                // file is not read again until Save replaces the cache.
                if (!File.Exists(Path))
                {
                    Catched = new List<WebSiteInformation>();
                    return Catched;
                }
                var Data = Regex.Replace(Regex.Replace(File.ReadAllText(Path),
                    Regex.Escape("https://webservice.oldhost.example/hub"), "http://newhost.example:8040/hubCore", RegexOptions.IgnoreCase),
                    Regex.Escape("https://webservice.oldhost.example/hub"), "https://newhost.example/hubCore", RegexOptions.IgnoreCase);
                if (string.IsNullOrEmpty(Data))
                {
                    Catched = new List<WebSiteInformation>();
                    return Catched;
                }
                Catched = PacketParser.Json.FromJson<List<WebSiteInformation>>(Data);
                if (Catched is null)
                {
                    Catched = new List<WebSiteInformation>();
                }
                if (Catched is not null && Catched.Any())
                {
                    foreach (var item in Catched)
                    {
                        if (item is not null)
                        {
                            // Lower-cases the whole Url, not only the host, before replacing the
                            // host. A null Url stays null through the ?. operator.
                            item.Url = item.Url?.ToLower().Replace("webservice.oldhost.example", "newhost.example");
                        }
                    }
                }

                return Catched;
            }
            catch (Exception ex)
            {
                // This empty list is not stored in Catched, so if the cache was still null the
                // next call reads the file again.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new List<WebSiteInformation>();
            }
        }
        public static string FileName { get; private set; } = "SiteConnectionConfig.txt";
        public static void Save(string Path, List<WebSiteInformation> lst)
        {
            using var mslog = new JaegerMonitor();
            try
            {
                // The cache is set before writing, so if the write fails, later Get calls still
                // return this list.
                Catched = lst;
                File.WriteAllText(Path, Json.ToStringJson(lst, true));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
    public class WebSiteInformations_old : Serializable<WebSiteInformations_old>
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Url { get; set; }
        public static string PathServer { get; set; }
        public ENSource Source { get; set; } = ENSource.WebSite;
        public string SignalRUrl { get; set; } = "https://api.hubhost.example/hubCore";
        /// <summary>
        /// Only code inside this class can create an instance through this constructor.
        /// </summary>
        private WebSiteInformations_old()
        {
        }

        public bool DataValid()
        {
            try
            {
                return !String.IsNullOrEmpty(UserName);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return false;
            }
        }
        public static string FileName { get; private set; } = "Site.txt";
        private static WebSiteInformations_old Catched = null;
        /// <summary>
        /// Same flow as WebSiteInformation.Get, but for one object in Site.txt and with no address
        /// rewriting. A missing file, empty text or null FromString result caches a new empty
        /// object.
        /// </summary>
        public static WebSiteInformations_old Get(string Path)
        {
            using var mslog = new JaegerMonitor();
            try
            {
                PathServer = Path.Replace(FileName, "");
                if (Catched is not null)
                {
                    return Catched;
                }
                if (!File.Exists(Path))
                {
                    Catched = new WebSiteInformations_old();
                    return Catched;
                }
                var Data = File.ReadAllText(Path);
                if (string.IsNullOrEmpty(Data))
                {
                    Catched = new WebSiteInformations_old();
                    return Catched;
                }
                Catched = FromString(Data);
                if (Catched is null)
                {
                    Catched = new WebSiteInformations_old();
                }
                return Catched;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new WebSiteInformations_old();
            }
        }
        public void Save(string Path)
        {
            using var mslog = new JaegerMonitor();
            try
            {
                Catched = this;
                File.WriteAllText(Path, ToString(true));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
