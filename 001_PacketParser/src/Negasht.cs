/*
 * Converts between server disk paths and public web addresses for stored files, and builds the
 * per-branch folder tree those files live in. GetUrl and GetUrlAsync turn a disk path, or a part,
 * branch number and file name, into an address. The WindowsPath overloads that take a url go the
 * other way by swapping the web base for the local root. WindowsPath(part, branch) creates any
 * missing folders and caches the result, with DirName naming the last folder. Most methods log
 * unexpected errors and return an empty string, but an http or https url given where a disk path
 * is expected throws ArgumentException to the caller.
 */
using PacketParser.Entities;
using System;
using System.IO;
using System.Threading.Tasks;

namespace PacketParser
{
    /// <summary>
    /// An instance only carries a part so DirName can name its folder; every other member is
    /// static.
    /// </summary>
    public class Negasht
    {
        /// <summary>
        /// Local disk root that the conversions strip or prepend; it is all lower case, so it
        /// matches inputs that are lowercased before the Replace.
        /// </summary>
        private const string _LocalPath = @"d:\hostingspaces\admin\files.example\wwwroot\webservice";
        private const string _LocalPathGaltemex = @"D:\HostingSpaces\admin\messages.example\";

        /// <summary>
        /// Web base paired with _LocalPath, also lower case, so a url in any casing still matches
        /// once it is lowercased.
        /// </summary>
        private const string _Url = @"http://www.files.example/webservice";
        private const string _UrlGaltemex = @"http://messages.example/";

        private readonly FileManagement_Parts _Part;

        public Negasht(FileManagement_Parts Part)
        {
            _Part = Part;
        }

        
        /// <summary>
        /// Returns at once for a null or empty path; cancellation propagates, and any other failure
        /// is logged and swallowed.
        /// </summary>
        private static async Task CreateDirectoryAsync(string path)
        {
            using (var m = new JaegerMonitor())
            {
                try
                {
                    if (string.IsNullOrEmpty(path))
                        return;

                    DirectoryInfo dirINF = new DirectoryInfo(path);

                    if (Directory.Exists(dirINF.FullName))
                        return;

                    await CreateDirectoryAsync(dirINF.Parent.FullName);

                    Directory.CreateDirectory(dirINF.FullName);
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        /// <summary>
        /// Convert WindowsPath To Url
        /// </summary>
        public static async Task<string> GetUrlAsync(string WindowsPath)
        {
            try
            {
                // An absolute http or https address throws ArgumentException here, which the catch
                // below rethrows instead of logging; null passes this check and returns null next.
                CheckAndThrowIfUrl(WindowsPath);

                if (string.IsNullOrEmpty(WindowsPath))
                    return null;

                // The whole path is lowercased before the root is removed, so matching ignores the
                // caller's casing and the address is always lower case; backslashes then become
                // forward slashes.
                string ur = (WindowsPath.ToLower().Replace(_LocalPath, "")).Replace(@"\", "/");

                return @"http://www.files.example/webservice/" + ur;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);

                // Other failures are logged and become an empty string, unlike the null returned
                // for empty input.
                return "";
            }
        }
        /// <summary>
        /// Convert WindowsPath To Url
        /// </summary>
        public static string GetUrl(string WindowsPath)
        {
            try
            {
                CheckAndThrowIfUrl(WindowsPath);

                if (string.IsNullOrEmpty(WindowsPath))
                    return null;

                string ur = (WindowsPath.ToLower().Replace(_LocalPath, "")).Replace(@"\", "/");

                return @"http://www.files.example/webservice/" + ur;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);

                return "";
            }
        }

        /// <summary>
        /// An ordinary drive path parses as a file uri and passes, as does null or a relative path;
        /// only absolute http or https uris throw.
        /// </summary>
        private static void CheckAndThrowIfUrl(string path)
        {
            Uri u;
            if (Uri.TryCreate(path, UriKind.Absolute, out u) && (u.Scheme == Uri.UriSchemeHttp || u.Scheme == Uri.UriSchemeHttps))
                throw new ArgumentException($"fileName({path}) is url!");
        }

        /// <summary>
        /// Appends the file name to the folder from WindowsPath(part, branch), then swaps the root
        /// for the web base with a case-sensitive Replace, which matches because that folder starts
        /// with _LocalPath as written; the file name keeps its casing.
        /// </summary>
        [Obsolete("Just for old soap services")]
        public static string GetUrl(FileManagement_Parts PartID, short DPTID, string FileName)
        {
            try
            {
                CheckAndThrowIfUrl(FileName);

                if (string.IsNullOrEmpty(FileName))
                    return null;

                // A branch number of zero or below gives an empty folder, so the result is just a
                // slash and the file name with no root to replace.
                string ur = WindowsPath(PartID, DPTID) + @"/" + FileName;

                return ur.Replace(_LocalPath, _Url).Replace(@"\", "/");
            }
            catch (ArgumentException)
            {
                throw;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }

        /// <summary>
        /// Same steps as the obsolete GetUrl, including creating missing folders, since
        /// WindowsPathAsync runs the synchronous lookup.
        /// </summary>
        public static async Task<string> GetUrlAsync(FileManagement_Parts PartID, short DPTID, string FileName)
        {
            try
            {
                CheckAndThrowIfUrl(FileName);

                if (string.IsNullOrEmpty(FileName))
                    return null;

                var WPath = await WindowsPathAsync(PartID, DPTID);

                string ur = WPath + @"/" + FileName;

                return ur.Replace(_LocalPath, _Url).Replace(@"\", "/");
            }
            catch (ArgumentException)
            {
                throw;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);

                return "";
            }
        }

        public static Task<string> WindowsPathGaltemexAsync(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                    return Task.FromResult<string>(null);

                // _UrlGaltemex ends with a slash, so the remainder has no leading separator and is
                // appended straight after _LocalPathGaltemex, which ends with a backslash.
                string ur = url.ToLower().Replace(_UrlGaltemex, "").Replace("/", @"\");

                return Task.FromResult(_LocalPathGaltemex + ur);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);

                return Task.FromResult("");
            }
        }

        /// <summary>
        /// Convety Ur To WindowsPath
        /// </summary>
        public static Task<string> WindowsPathAsync(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                    return Task.FromResult<string>(null);

                // Example: the web base followed by /Files/12/Slider/a.jpg gives
                // \files\12\slider\a.jpg, appended to the local root, so the path comes back
                // lowercased.
                string ur = url.ToLower().Replace(_Url, "").Replace("/", @"\");

                return Task.FromResult(_LocalPath + ur);
            }
            catch (OperationCanceledException)
            {
                // Cancellation becomes an empty string here rather than being rethrown as in the
                // GetUrl methods.
                return Task.FromResult("");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return Task.FromResult("");
            }
        }

        /// <summary>
        /// Convety Ur To WindowsPath
        /// </summary>
        public static string WindowsPath(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                    return null;

                string ur = url.ToLower().Replace(_Url, "").Replace("/", @"\");

                return _LocalPath + ur;
            }
            catch (OperationCanceledException)
            {
                return "";
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }

        
        /// <summary>
        /// Process-wide cache from "branch/part number" to the folder; branch 12 with a part of
        /// value 3 gives key "12/3". Entries are never removed, so a cached folder deleted later is
        /// not recreated by this method.
        /// </summary>
        private static System.Collections.Concurrent.ConcurrentDictionary<string, string> dic_WindowsPath = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
        /// <summary>
        /// any part in the file system has a path , with DPTID we can recognise witch branch this file belongs
        /// </summary>
        public static string WindowsPath(FileManagement_Parts PartID, short DPTID)
        {
            try
            {
                string ID = $"{DPTID}/{(short)PartID}";
                string exists;

                if(dic_WindowsPath.TryGetValue(ID, out exists))
                    return exists;



                // Non-positive branch numbers return an empty string without creating folders or
                // caching.
                if (DPTID <= 0)
                    return "";

                // Each level is created top down if missing: the local root, Files, the branch
                // number, then the part's folder.
                if (!Directory.Exists(_LocalPath))
                    Directory.CreateDirectory(_LocalPath);

                string Path1 = Path.Combine(_LocalPath, "Files");

                if (!Directory.Exists(Path1))
                    Directory.CreateDirectory(Path1);

                string Path2 = Path.Combine(Path1, DPTID.ToString());
                string Path3 = "";

                if (!Directory.Exists(Path2))
                    Directory.CreateDirectory(Path2);

                // A throwaway instance names the part's folder; an unlisted part gets the folder
                // unknown.
                string Path22 = new Negasht(PartID).DirName;
                Path3 = Path.Combine(Path2, Path22);

                if (!Directory.Exists(Path3))
                    Directory.CreateDirectory(Path3);


                var val = Path3;

                // If two callers race, TryAdd keeps the first value, and both built the same path.
                dic_WindowsPath.TryAdd(ID, val);

                return val;
            }
            catch (OperationCanceledException)
            {                
                // Cancellation ends in the empty-string return below, without logging.
                Task.FromResult("");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return "";
        }

        /// <summary>
        /// any part in the file system has a path , with DPTID we can recognise witch branch this file belongs
        /// </summary>
        public static Task<string> WindowsPathAsync(FileManagement_Parts PartID, short DPTID)
        {
            // Runs synchronously, including any folder creation, and wraps the result in a
            // completed task.
            return Task.FromResult(WindowsPath(PartID, DPTID));
        }

        /// <summary>
        /// These names form the on-disk layout, so changing one changes where that part's files are
        /// created and looked up.
        /// </summary>
        public string DirName
        {
            get
            {
                switch (_Part)
                {
                    case FileManagement_Parts.Slider: return "Slider";
                    case FileManagement_Parts.LogoIconBanner: return "Logo_Icon";
                    case FileManagement_Parts.PicPrd: return "Products";
                    case FileManagement_Parts.PicCustomer: return "Customers";
                    case FileManagement_Parts.PicSign: return "Customers_Sign";
                    case FileManagement_Parts.Ticket: return "Ticket";
                    case FileManagement_Parts.Other: return "Other";
                    case FileManagement_Parts.PicPrdGroup: return "ProductsGroup";
                    case FileManagement_Parts.NPBackupService: return "IxriVanBackup";
                    case FileManagement_Parts.Temp: return "Temp";
                    case FileManagement_Parts.Accounting: return "Accounting";
                    case FileManagement_Parts.Baje: return "Baje";
                    case FileManagement_Parts.Global: return "Global";
                    case FileManagement_Parts.TimeAttendance: return "Hozor";
                    case FileManagement_Parts.ScaleDal: return "Sacale";
                    case FileManagement_Parts.Stimulsoft2013: return "Stimulsoft2013";
                    case FileManagement_Parts.Stimulsoft2018: return "Stimulsoft2018";

                    default: return "unknown";
                }
            }
        }
    }
}
