/*
 * Describes an in-app push notification and fetches the full list from the web API. GetAllAsync
 * calls the PushNotification/GetAll endpoint through HttpHelpers, merges that call's result into
 * its own return object, and takes the data only on an OK status. CheckValidation collects errors
 * for required fields and fills in a default title. DateSh and ExpireDateSh convert the stored
 * dates to the current calendar for display and are ignored by JSON and XML serialization, so only
 * the raw dates travel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces.Global;

namespace PacketParser.Entities.Global
{
    public class WebPushNotification : Serializable<WebPushNotification>, IPushNotification
    {
        public Guid Guid { get; set; }
        public string Message { get; set; }
        public string Title { get; set; }
        public EnPushNotificationType Type { get; set; }
        public short DisplayCount { get; set; }
        public ENSource Source { get; set; }
        public DateTime Date { get; set; }
        public DateTime ExpireDate { get; set; }
        public DateTime ModifiedDate { get; set; }
        [JsonIgnore]
        [XmlIgnore]
        public string DateSh => LanguageAndCalendar.Instance.CaltureCalender.MiladiToCalendar(Date);
        [JsonIgnore]
        [XmlIgnore]
        public string ExpireDateSh => LanguageAndCalendar.Instance.CaltureCalender.MiladiToCalendar(ExpireDate);
        public string HelperUri { get; set; }

        public async Task<ReturnedSaveFuncInfoWithValue<List<WebPushNotification>>> GetAllAsync(CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<List<WebPushNotification>>
            {
                value = new List<WebPushNotification>()
            };
            try
            {
                // Errors from the request are merged into ret first, so a failed call returns
                // before res.value is read.
                var res = await HttpHelpers.GetFromApi<List<WebPushNotification>>(Url + "GetAll", token, 1);
                ret.AddReturnedValue(res);
                if (ret.HasError)
                {
                    return ret;
                }

                if (res.value.HttpClietnStatusCode == HttpStatusCode.OK)
                {
                    // Only here is ret.value replaced with the API data; otherwise it keeps the
                    // list created above.
                    ret.value = res.value.Data;
                }
                else
                {
                    // A non-OK response becomes an error whose text is the status name, for
                    // example NotFound.
                    ret.AddError(EnSystem.WebServer, res.value.HttpClietnStatusCode.ToString());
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
        /// Validation changes the object as well as checking it: an empty Title is replaced by a
        /// default instead of failing, while an empty Message and a Source of None each add an
        /// error, so both can be reported together.
        /// </summary>
        public ReturnedSaveFuncInfo CheckValidation()
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {

                if (string.IsNullOrEmpty(this.Message))
                {
                    ret.AddError(EnSystem.WebServer, "پیغام ارسالی برای کاربر نمیتواند خالی باشد");
                }

                if (string.IsNullOrEmpty(this.Title))
                {
                    this.Title = "اطلاعیه درون برنامه ای";
                }

                if (this.Source == ENSource.None)
                {
                    ret.AddError(EnSystem.WebServer, "لطفا سورس مورد نظر را انتخاب کنید");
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
        /// Static, so the address is built once from HttpHelpers.ApiUrl when the type is
        /// initialised.
        /// </summary>
        private static string Url = HttpHelpers.ApiUrl + "PushNotification/";
        /// <summary>
        /// The attribute only records the default for tools that read it; the initializer is what
        /// makes new instances start with Status true.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
    }
}
