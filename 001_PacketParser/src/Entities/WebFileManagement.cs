/*
 * Models a server-side file record with its name, URLs, dates, version, CRC and owning part, and
 * fetches the latest such record from the web API. Every API call builds its route from the shared
 * _url prefix plus an action name and a numeric enum value, then goes through
 * HttpHelpers.GetFromApi. Source does not store a value; each read derives it from PartID. The
 * overload without a token wraps the raw call result in a WebResponse with a status, so callers
 * need not inspect the error wrapper.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebFileManagement : Serializable<WebFileManagement>, IFileManagement, IHasIntId
    {
        public WebFileManagement()
        {
        }

        /// <summary>
        /// Built once, when the class is first used, from HttpHelpers.ApiUrl; each API method
        /// appends its own action segment and id to it.
        /// </summary>
        private static string _url = HttpHelpers.ApiUrl + "Department/File/";

        public int Id { get; set; }

        public string FileName { get; set; } = "";

        public string FullURL { get; set; } = "";

        public DateTime Modified { get; set; }

        /// <summary>
        /// Defaults to the local time at construction and is the source for the computed DateSh.
        /// </summary>
        public DateTime DateM { get; set; } = DateTime.Now;


        public string Title { get; set; } = "";

        public string Description { get; set; } = "";


        public long CRC { get; set; }


        public string PageURL { get; set; } = "";

        /// <summary>
        /// Computed on every read by passing DateM through Calendar.MiladiToShamsi; the empty
        /// setter discards assigned values, and JsonIgnore keeps the property out of JSON.
        /// </summary>
        [JsonIgnore]
        public string DateSh
        {
            get => Calendar.MiladiToShamsi(DateM);
            set { }
        }

        public int PartID { get; set; }
        public int Version { get; set; }

        public string VersionTXT { get; set; } = "";

        /// <summary>
        /// Casts PartID to FileManagement_Parts and maps it to an ENSource; several parts share
        /// Accounting or None, and any value without a case falls to the default and returns None.
        /// </summary>
        public ENSource Source
        {
            get
            {
                try
                {
                    switch ((FileManagement_Parts)PartID)
                    {
                        case FileManagement_Parts.None:
                        case FileManagement_Parts.Slider:
                        case FileManagement_Parts.LogoIconBanner:
                        case FileManagement_Parts.PicPrd:
                        case FileManagement_Parts.PicCustomer:
                        case FileManagement_Parts.PicSign:
                        case FileManagement_Parts.Temp:
                        case FileManagement_Parts.Global:
                        case FileManagement_Parts.SharedFiles:
                        case FileManagement_Parts.PicPrdOthers:
                        case FileManagement_Parts.Pictures:
                        case FileManagement_Parts.Stimulsoft2018:
                        case FileManagement_Parts.Stimulsoft2013:
                        case FileManagement_Parts.ScaleDal:
                            return ENSource.None;
                        case FileManagement_Parts.Ticket:
                        case FileManagement_Parts.Other:
                        case FileManagement_Parts.PicPrdGroup:
                        case FileManagement_Parts.Accounting:
                        case FileManagement_Parts.Baje:
                        case FileManagement_Parts.DynamicReportBuilder:
                            return ENSource.Accounting;
                        case FileManagement_Parts.NPBackupService:
                            return ENSource.NPBackupService;
                        case FileManagement_Parts.TimeAttendance:
                            return ENSource.TimeAttendance;
                        case FileManagement_Parts.WebService:
                            return ENSource.WebService;
                        case FileManagement_Parts.WebSms:
                            return ENSource.GaltemexWebSiteApi;
                        case FileManagement_Parts.WebGsm:
                            return ENSource.PayamakGSM;
                        case FileManagement_Parts.ChequePrint:
                            return ENSource.ChekPrint;
                        case FileManagement_Parts.Hesabyar:
                            return ENSource.Android_HesabYar;
                        case FileManagement_Parts.Sms:
                            return ENSource.PayamakWeb;
                        case FileManagement_Parts.InternetUpdate:
                            return ENSource.InternetUpdater;
                        case FileManagement_Parts.WebNp:
                            return ENSource.WebNP;
                        case FileManagement_Parts.SefareshGir:
                            return ENSource.Android_SefareshGir;
                        default:
                            return ENSource.None;
                    }
                }
                catch (Exception e)
                {
                    WebErrorLog.Instance.StartLog(e);
                    return ENSource.None;
                }
            }
        }


        /// <summary>
        /// Sends a GET to _url plus GetLastVersionByPart and the part's numeric value, and returns
        /// the raw result wrapper unchanged.
        /// </summary>
        public static Task<ReturnedSaveFuncInfoWithValue<WebResponse<WebFileManagement>>> GetLastVersionByPartFromApi(FileManagement_Parts item, CancellationToken token)
        {
            return HttpHelpers.GetFromApi<WebFileManagement>(_url + $"GetLastVersionByPart/{(int)item}", token);
        }
        /// <summary>The latest file of a part; ResponseStatus is Sucess when the server answered with one.</summary>
        public static async Task<WebResponse<WebFileManagement>> GetLastVersionByPartFromApi(FileManagement_Parts item)
        {
            // Calls the token overload with CancellationToken.None, so this request cannot be
            // cancelled.
            var result = await GetLastVersionByPartFromApi(item, CancellationToken.None);
            // A missing value is replaced by an empty response, so the status and description
            // below always have an object to go on.
            var response = result.value ?? new WebResponse<WebFileManagement>();
            // Success needs both no error flag and a non-null Data; a call with no error but no
            // file still reports ErrorInServer.
            response.ResponseStatus = !result.HasError && response.Data != null ? ResponseStatus.Success : ResponseStatus.ErrorInServer;
            // Copied even when the call succeeds.
            response.Description = result.ErrorMessage;
            return response;
        }
        /// <summary>
        /// Same pattern as the part lookup, but the route uses GetLastVersionByEnSource and the
        /// ENSource numeric value; there is no overload without a token.
        /// </summary>
        public static Task<ReturnedSaveFuncInfoWithValue<WebResponse<WebFileManagement>>> GetLastVersionByEnsourceFromApi(ENSource item, CancellationToken token)
        {
            return HttpHelpers.GetFromApi<WebFileManagement>(_url + $"GetLastVersionByEnSource/{(int)item}", token);
        }
    }
}
