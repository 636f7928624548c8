/*
 * Represents one entry served by the Attendance/Calendar API and fetches the full list of entries.
 * GetAllAsync makes a single GET call and returns every outcome, including errors, inside a result
 * object instead of throwing.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces.Attendance;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using PacketParser.Entities.Interfaces;
using PacketParser.BusinessLayer;
using System.Xml.Schema;
using System.Net;

namespace PacketParser.Entities.Attendance
{
    public class WebTaghvim : Serializable<WebTaghvim>, ITaghvim, IHasJustGuid, IHasStatus
    {
        #region Properties

        public DateTime DateM { get; set; }

        public string Monasebat { get; set; }

        public string Description { get; set; }

        public bool STRasmi { get; set; }

        public DateTime Modified { get; set; }

        public Guid Guid { get; set; }
        /// <summary>
        /// The initializer sets true on new objects; DefaultValue only records that default for
        /// serializers and designers.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        #endregion

        public static async Task<BusinessLayer.ReturnedSaveFuncInfoWithValue<List<WebTaghvim>>>
    GetAllAsync(System.Threading.CancellationToken token)
        {
            // Starts with an empty list, so a failed call still returns a non-null list.
            var ret = new BusinessLayer.ReturnedSaveFuncInfoWithValue<List<WebTaghvim>>()
            {
                value = new List<WebTaghvim>()
            };

            try
            {
                var ret1 = await HttpHelpers.GetFromApi<List<WebTaghvim>>(_url + "WebTaghvimNew", token, (short)ENMethodType.Get, null, 60000);
                ret.AddReturnedValue(ret1);
                if (ret.HasError) return ret;
                // A non-OK status code becomes an error whose text is the status name, and the
                // empty list is kept; an OK response may still set value to null if it carries no
                // Data.
                if (ret1.value.HttpClietnStatusCode == HttpStatusCode.OK)
                {
                    ret.value = ret1.value.Data;
                }
                else ret.AddError(default(EnSystem), ret1.value.HttpClietnStatusCode.ToString());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        #region Helper

        /// <summary>
        /// Built once when the type is initialized from HttpHelpers.ApiUrl.
        /// </summary>
        private static string _url = HttpHelpers.ApiUrl + "Attendance/Calendar/";

        #endregion
    }
}
