/*
 * Describes a person for the attendance module and moves person records to and from the web API.
 * PostToApiAsync serializes the whole person to JSON, nested lists included, gzips it and sends it
 * inside a WebAttPersonForPostToApi along with the Guid, names and password hash. GetAsync on that
 * wrapper runs three steps in order: look up the department by its user name, get a department
 * token with the department's stored password, then send the user's credentials and that token to
 * the Get endpoint. Each step adds its outcome to a single result object, and the method returns
 * as soon as that result holds an error.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities.Attendance
{
    #region WebAttPerson (JustGuid) Async

    public class WebAttPerson : PacketParser.Attendance.InterFaces.IPerson
    {

        public List<WebAttFish> Fishes { get; set; }


        public List<WebAttContract> WebAttContracts { get; set; }


        public List<WebAttTaradodFull> TaradodFulls { get; set; }



        public WebAttMorakhasi Morakhasi { get; set; }


        public bool Checked { get; set; }

        public int Id { get; set; }


        public short GroupId { get; set; }




        public short TitleId { get; set; }


        public string FullCode { get; set; }

        /// <summary>
        /// 0=عادی
        /// 1=موقت
        /// </summary>

        public short Type { get; set; }




        public string Name { get; set; }


        public string Family { get; set; }


        public string FullName { get; set; }


        public string FatherName { get; set; }

        public DateTime DateMBirthday { get; set; }


        /// <summary>
        /// Computed from DateMBirthday on each read through Calendar.MiladiToShamsi; the same
        /// pattern applies to the start and finish dates below.
        /// </summary>
        public string DateShBirthday => Calendar.MiladiToShamsi(DateMBirthday);

        public string CodeMeli { get; set; }

        public long CodeTafsil { get; set; }

        public string ZipCode { get; set; }


        public string Mob1 { get; set; }


        public string Mob2 { get; set; }


        public string Tel1 { get; set; }


        public string Tel2 { get; set; }


        public string Address { get; set; }

        public bool St { get; set; }

        public Guid Guid { get; set; }

        public int Hid { get; set; }

        public short HType { get; set; }

        public string PicPath { get; set; }


        public string Description { get; set; }



        public string SodorSh { get; set; }


        public string NoBimeh { get; set; }

        public long CodeMoein { get; set; }


        public string MTavalod { get; set; }

        public DateTime DateMStartWork { get; set; }


        public string DateShStartWork => Calendar.MiladiToShamsi(DateMStartWork);

        public DateTime DateMFinishW { get; set; }


        public string DateShFinishW => Calendar.MiladiToShamsi(DateMFinishW);

        public short EisarId { get; set; }


        public string Shsh { get; set; }


        public string SerialSh { get; set; }

        /// <summary>
        /// 0=آقا
        /// 1= خانم
        /// </summary>

        public short Jensiat { get; set; }


        public string MadrakTahsili { get; set; }

        public string GroupName { get; set; }




        public bool Check { get; set; } = false;


        public string StrEnrollDatas { get; set; }

        /// <summary>
        /// Read-only and fixed at 0, as is DefDeviceNo.
        /// </summary>
        public int DefPersonNo { get; } = 0;
        public int DefDeviceNo { get; } = 0;
        public string UserName { get; set; }


        /// <summary>
        /// Sent twice: as a separate wrapper field and inside the compressed JSON of the whole
        /// person.
        /// </summary>
        public byte[] HashPassword { get; set; }



        /// <summary>
        /// Waits ten seconds before building the payload. The caller's userName and password are
        /// used for the login, not the person's own UserName.
        /// </summary>
        public static async Task<BusinessLayer.ReturnedSaveFuncInfo> PostToApiAsync(
            string userName, string password, WebAttPerson personInfo, System.Threading.CancellationToken token)
        {
            await Task.Delay(10000);
            var dataForPost = new WebAttPersonForPostToApi()
            {
                 UserName=personInfo.UserName,
                 Guid=personInfo.Guid,
                 FullName=personInfo.FullName,
                 HashPassword=personInfo.HashPassword,
                 Data= await PacketParser.GZip.Compress(Json.ToBytesJson(personInfo))
            };
            
            // The login is tagged with the TimeAttendance source; the returned value is the
            // wrapper's post result.
            var loginInfo = new LoginInfo() { UserName = userName, Password = password, Source = ENSource.TimeAttendance };
            return await dataForPost.PostToApiAsync(loginInfo, token);
        }
        /// <summary>
        /// Expects uncompressed JSON text, not the gzip bytes stored in
        /// WebAttPersonForPostToApi.Data.
        /// </summary>
        public static WebAttPerson DeserializaData(string serializedData)
        {
            return Json.FromJson<WebAttPerson>(serializedData);
        }
    }

    #endregion

    #region WebAttPersonForPostToApi

    /// <summary>
    /// <para>
    /// براي پست کردن از کشير به صورت بايت فشرده شده به وب سرور
    /// کلاس برای هر موجودیت دیگری جهت ذخیره آن در سرور ایجاد گردد
    /// و شامل اطلاعات خود کلاس به صورت باینری می باشد و  برای پست و
    /// گت باید از نوع کلاس باینری استفاده گردد
    /// </para>
    /// </summary>
    public class WebAttPersonForPostToApi
    {
        public Guid Guid { get; set; }

        /// <summary>
        /// Gzip-compressed JSON of the full WebAttPerson, as built by WebAttPerson.PostToApiAsync.
        /// </summary>
        public byte[] Data { get; set; }
        public string FullName { get; set; }
        public string UserName { get; set; }
        public byte[] HashPassword { get; set; }

        /// <summary>
        /// Posts this wrapper, with the given login, to the SaveBytes endpoint under apiUrl.
        /// </summary>
        internal async Task<BusinessLayer.ReturnedSaveFuncInfoWithValue<WebResponse<bool>>>
            PostToApiAsync(
            LoginInfo loginInfo, System.Threading.CancellationToken token)
        {
            return await HttpHelpers.PostToApiAsync<bool, WebAttPersonForPostToApi>(
                this, apiUrl + "SaveBytes", loginInfo, null, 15000, 5, token);
        }




        #region Get

        /// <summary>
        /// Built once when the type is initialized, so later changes to HttpHelpers.ApiUrl are not
        /// picked up here.
        /// </summary>
        private static string apiUrl = HttpHelpers.ApiUrl + "api/Attendance/Person/";
        /// <summary>
        /// <para>
        /// اول اطلاعات بانک دپارتمان درسرور خوانده می شود بعد توکن آن محاسبه می گردد
        /// با استفاده  از اطلاعات ارسال شده که شامل نام کاربری و کلمه عبور 
        /// کاربری دپارتمان می باشد
        /// سپس اطلاعات کاربری مانند نام کاربری و کلمه عبور در آن قرار داده شده
        /// تا کاربر مورد تایید قرار گیرد
        /// </para>
        /// </summary>
        public static async
            Task<BusinessLayer.ReturnedSaveFuncInfoWithValue<WebAttPerson>>
            GetAsync(string userName, string password, string depUserName
            , System.Threading.CancellationToken token = default)
        {

            var result = new BusinessLayer.ReturnedSaveFuncInfoWithValue<WebAttPerson>();
            try
            {
                // Step one: look up the department by depUserName; any error it reports stops the
                // method.
                var resultTryLogin = await DepartmentApiModel.DepClient.GetAsync(depUserName, token);
                result.AddReturnedValue(resultTryLogin);
                if (result.HasError) return result;
                // A lookup that succeeded but returned no department, or no department data,
                // becomes a validation error.
                if (resultTryLogin.value == null
                    || resultTryLogin.value.Data == null)
                {
                    result.AddError("دپارتمان مورد نظر معتبر نمی باشد");
                    return result;
                }

                // Step two: the department's stored Pass is used to obtain a token for the
                // TimeAttendance source.
                var departmentToken = await new DepartmentApiModel.RestTokenManagement(
                    ENSource.TimeAttendance, depUserName, resultTryLogin.value.Data.Pass).GetToken(token);
                result.AddReturnedValue(departmentToken);
                if (result.HasError) return result;

                // A null token is sent as an empty Authorization value.
                var para = new Dictionary<string, string>()
                {
                    { "UserName", userName },
                    { "Password", password },
                    { "Authorization", departmentToken.value ?? ""},
                };
                // Step three: the user's credentials and the token go to the Get endpoint as a
                // POST.
                var retValue = await HttpHelpers.GetFromApi<WebAttPerson>(apiUrl + "Get", token, (short)ENMethodType.Post, para, 15000);
                result.AddReturnedValue(retValue);
                if (result.HasError) return result;

                // Can be null with no error when the response carries no Data.
                result.value = retValue.value?.Data;
            }
            catch (Exception ex)
            {
                // Exceptions are logged with Serilog and stored in the result, never thrown to the
                // caller.
                Serilog.Log.Error(ex, "");
                result.AddReturnedValue(ex);
            }
            return result;
        }
        #endregion
    }

    #endregion
}
