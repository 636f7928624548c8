/*
 * Holds a tree of feature permission flags, one child object per feature area, and clears some of
 * those flags according to the activation level reported by the static LkActivation checker. The
 * shared Instance is built once through the bool constructor. That constructor starts
 * SetAccessLevels and then polls until the method reports that it has finished. The parameterless
 * constructor starts from all-true child objects and ANDs each boolean flag with Instance, so the
 * copy ends up with Instance's restrictions. GetDescription walks a dotted property path through
 * the same tree to read PersianName text, and ToString, FromString and AccessLevelCoverter carry
 * the whole tree through JSON text.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Attendance;
using PersianNameAttribute;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Attendance.Access
{
    
    public  class AccessLevelClass
    {
        /// <summary>
        /// Result of the last SetAccessLevels run, assigned when it finishes on either the success
        /// path or the catch path.
        /// </summary>
        public ReturnedSaveFuncInfo SaveFuncInfo { get; set; }
        /// <summary>
        /// Activation checker shared by every instance; SetAccessLevels(true) reads the level from
        /// it and GetTypeSoftware reads the package type from it.
        /// </summary>
        public static ICheckActivation LkActivation { get; set; }
        /// <summary>
        /// Activation level that decides which flags SetAccessLevels clears; the comparisons use
        /// the enum's numeric order.
        /// </summary>
        public Level_Hozor LevelHozor { get; set; }
        /// <summary>
        /// برای مشخص شدن نوع و پکیج نرم افزاری این مقدار فراخوانده میشود
        /// </summary>
        /// <returns></returns>
        public ReturnedSaveFuncInfoWithValue<HozoorPackage> GetTypeSoftware()
        {
            // Records the checker's result in ret and copies its value; when an exception is
            // thrown, ret carries the exception instead and its value keeps its default.
            var ret = new ReturnedSaveFuncInfoWithValue<HozoorPackage>();
            try
            {
                var res = LkActivation.GetHozorType();
                ret.AddReturnedValue(res, ReturnedState.Success, "GetTypeSoftware");
                ret.value = res.value;
            }
            catch (Exception e)
            {
                // The exception is stored in the returned object and also written to the error
                // log, so the caller gets a result instead of a thrown exception.
                ret.AddReturnedValue(e, "", "GetTypeSoftware");
                WebErrorLog.ErrorLogInstance.StartLog(e, "", "GetTypeSoftware");
            }
            return ret;
        }

        /// <summary>
        /// Each feature area is a child object whose bool properties default to true; this
        /// PersianName text is what GetDescription returns for the area itself.
        /// </summary>
        [PersianName("سال های کاری")] 
        public WorkYear WorkYear { get; set; } = new();

        [PersianName("بخش کارمندان")] public Personnel Personnel { get; set; } = new();

        [PersianName("کدینگ حسابها")] public CodeingHesab CodeingHesab { get; set; } = new();

        [PersianName("قرارداد کاری")] public Gharardad Gharardad { get; set; } = new();

        [PersianName("پایه سنواتی ")] public BaseYearsSalary BaseYearsSalary { get; set; } = new();

        [PersianName("فیش حقوقی")] public BillPrice BillPrice { get; set; } = new();

        [PersianName("اسناد حسابداری")] public Accounting Accounting { get; set; } = new();

        [PersianName("کاربران")] 
        public Users Users { get; set; } = new();

        [PersianName("تردد کارکنان")] 
        public Taradod Taradod { get; set; } = new();

        [PersianName("صدور انواع مرخصی")] public Vacation Vacation { get; set; } = new();

        [PersianName("شرکت")] public Company Company { get; set; } = new();

        [PersianName("شیفت ها")] public Shift Shift { get; set; } =  new();

        [PersianName("دستگاه ها ")] public Device Device { get; set; } = new();

        [PersianName("گزارشات")] public Reports Reports { get; set; } = new();

        [PersianName("کسورات توافقی")] public AgreedDeduction AgreedDeduction { get; set; } = new();

        [PersianName("جدول مالیاتی")] public TaxTable TaxTable { get; set; } = new();

        [PersianName("لیست بیمه")] public Insurance Insurance { get; set; } = new();

        [PersianName("تنظیمات نرم\u00ADافزار")] public SoftwareSetting SoftwareSetting { get; set; } = new();


        /// <summary>
        /// Completion signal for SetAccessLevels, set at its end on both the success and catch
        /// paths; the bool constructor polls it.
        /// </summary>
        private bool _setAccessLevelsIsOk;
        /// <summary>
        /// Backing field for Instance, created on first read.
        /// </summary>
        private static AccessLevelClass _instance;

        /// <summary>
        /// Starts SetAccessLevels without awaiting the returned task, then blocks the calling
        /// thread in 200 ms steps until the method sets the completion flag, so the level cuts are
        /// applied before the constructor returns. With instance false, no activation query runs
        /// and the cuts follow whatever LevelHozor already holds.
        /// </summary>
        public AccessLevelClass(bool instance)
        {
            _setAccessLevelsIsOk = false;
            SetAccessLevels(instance);
            while (!_setAccessLevelsIsOk)
            {
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// The child objects start with every flag true, so ANDing them with Instance leaves this
        /// object with exactly Instance's boolean flags and level; reading Instance here creates it
        /// if it does not exist yet.
        /// </summary>
        public AccessLevelClass()
        {
            
            ApllyAndTwoClass(Instance);
        }
        /// <summary>
        /// Gets the level first when instance is true, then applies four blocks of cuts. The Level1
        /// block tests for equality and the others test for less than or equal, so a level that
        /// passes one less-than-or-equal test also passes every later one whose bound is higher.
        /// </summary>
        private async Task SetAccessLevels(bool instance)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (instance == true)
                {
                    // The checker's call result is added to ret as a success, and its value
                    // becomes the level that the blocks below test.
                    var resCheck = await LkActivation?.CheckActivation_Hozor();
                    ret.AddReturnedValue(resCheck, Entities.ReturnedState.Success, "SetAccessLevels");
                    LevelHozor = resCheck.value;
  
                }
                // Only an exact Level1 clears these flags; Level1 also meets the three
                // less-than-or-equal checks that follow.
                if (LevelHozor == Level_Hozor.Level1)
                {
                    Personnel.PersonnelGroup = false;
                    Users.UsersReportLogs = false;
                    Taradod.TaradodReciveData = false;
                    Taradod.TaradodMain = false;
                    Taradod.TaradodDelete = false;
                    Vacation.VacationHolidays = false;
                    Gharardad.GharardadEstekhdami = false;
                    
                    Gharardad.GharardadCURDMazayaKosorat = false;
                }
                // Clears these flags for every level whose value is at or below Level2, on top of
                // the blocks that follow.
                if (LevelHozor <= Level_Hozor.Level2)
                {
                    Vacation.VacationMain = false;
                    Taradod.TaradodReportTaradodPersonnelOnADay = false;
                    Taradod.TaradodReportAmarPersonnel = false;
                    Taradod.RptTaradodAllPersonnel = false;
                    BillPrice.BillPriceMain = false;
                    SoftwareSetting.SoftwareSettingPayamak = false;
                    Shift.ShiftPackage = false;
                }
                // For example, a level equal to Level3 skips the two blocks above and clears both
                // this block and the Level4 block.
                if (LevelHozor <= Level_Hozor.Level3)
                {
                    Vacation.VacationManagement = false;
                    Taradod.TaradodUpdate = false;
                    Accounting.AccountingMain = false;
                    Taradod.TaradodEditManagement = false;
                    Taradod.TaradodWorkHoliday = false;
                    Taradod.TaradodWorkNight = false;
                    Taradod.TaradodWorkShift = false;
                    Taradod.TaradodMissionDaily = false;
                    Shift.ShiftAdvance = false;
                    Shift.ShiftShenavar= false;
                    Users.UsersAccessLevel = false;
                }

                // A level above Level4 passes no check and keeps every flag at its default true.
                if (LevelHozor <= Level_Hozor.Level4)
                {
                    Reports.ReportsGozareshSazPoya = false;
                    Taradod.TaradodFunctionKeys = false;
                    Shift.ShiftCircle = false;
                    Shift.ShiftProgrammable = false;
                    Gharardad.GharardadHaghs = false;
                    AgreedDeduction.AgreedDeductionMain = false;
                    AgreedDeduction.AgreedDeductionInsert = false;
                    AgreedDeduction.AgreedDeductionUpdate = false;
                    AgreedDeduction.AgreedDeductionDelete = false;
                    TaxTable.TaxtableMain = false;
                    TaxTable.TaxtableDelete = false;
                    TaxTable.TaxtableInsert = false;
                    TaxTable.TaxtableUpdate = false;
                    Insurance.InsuranceMain = false;
                    Insurance.PreparedDiskett = false;
                    Insurance.InsurancePrint = false;
                    BillPrice.changeEditStateOfFish = false;
                }
            }
            catch (Exception e)
            {
                // Flags cleared before the exception stay cleared and the later ones stay true;
                // the error is logged and recorded in ret.
                WebErrorLog.ErrorLogInstance.StartLog(e);
                await ret.AddErrorAsync(EnSystem.Packetparser, e.Message, "", "SetAccessLevels");
            }
            // These run after both the success and the catch path, so the waiting constructor
            // stops polling either way.
            SaveFuncInfo = ret;
            _setAccessLevelsIsOk = true;
        }



        /// <summary>
        /// The first read builds the object through the bool constructor, which queries activation
        /// and blocks until the cuts are applied; later reads return the same object.
        /// </summary>
        public static AccessLevelClass Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new AccessLevelClass(true);
                return _instance;
            }
        }

        public override string ToString()
        {
            // Serializes the whole tree, including the level and the child flag objects, through
            // the shared Json helper; FromString reverses it.
            return Json.ToStringJson(this);
        }

        public static AccessLevelClass FromString(string data)
        {
            return Json.FromJson<AccessLevelClass>(data);
        }

        /// <summary>
        /// For each property of this class, reads the same property from this object and from the
        /// source. Each Boolean property of this object's child is then replaced with the AND of
        /// both values. Example: Shift.ShiftCircle true here and false in the source becomes false,
        /// and true in both stays true. Properties of other types are left as they are, and the
        /// level is then copied from the source.
        /// </summary>
        public void ApllyAndTwoClass(AccessLevelClass pSrcAccessLevel)
        {
            var objType = GetType();
            var propertyInfos = objType.GetProperties();

            foreach (PropertyInfo pInfo in propertyInfos)
            {
                object objThis = pInfo.GetValue(this, null);
                object objSrc = pInfo.GetValue(pSrcAccessLevel, null);
                var ch = objThis?.GetType().GetProperties();
                if (objThis != null)
                    foreach (PropertyInfo pInfo1 in objThis.GetType().GetProperties())
                    {
                        // The type-name test matches only System.Boolean, so properties of any
                        // other type, nullable bools included, are not combined.
                        if (pInfo1.PropertyType.Name.ToLower() == "boolean")
                        {
                            var v1 = (bool)pInfo1.GetValue(objThis, null);
                            var v2 = (bool)pInfo1.GetValue(objSrc, null);
                            pInfo1.SetValue(objThis, (v1 && v2));
                        }

                    }
            }
            // The level is taken from the source and is not combined with this object's level.
            LevelHozor = pSrcAccessLevel.LevelHozor;
            LevelHozor = pSrcAccessLevel.LevelHozor;
        }

        /// <summary>
        /// Splits a dotted path and resolves it against the shared Instance rather than this
        /// object. For example, "Shift" returns the text on the Shift property, and
        /// "Shift.ShiftCircle" recurses into the Shift object and returns the text on ShiftCircle.
        /// </summary>
        public string GetDescription(string xparam)
        {
            var lstparam = xparam.Split('.').ToList();
            return GetDescriptionOfObj(lstparam, Instance);
        }
        /// <summary>
        /// Matches the first segment by exact, case-sensitive name and recurses on the rest; if no
        /// property has that name, the result is an empty string.
        /// </summary>
        private string GetDescriptionOfObj(List<string> pList, Object obj)
        {
            var propertyInfos = obj.GetType().GetProperties();

            foreach (PropertyInfo pInfo in propertyInfos)
            {
                if (pInfo.Name == pList[0])
                {
                    if (pList.Count > 1)
                    {
                        return GetDescriptionOfObj(pList.GetRange(1, pList.Count - 1), pInfo.GetValue(obj));
                    }
                    var attributes = pInfo.GetCustomAttributes(true);

                    // Fallback for a matched property that has no PersianName attribute; its Text
                    // is then returned in place of a description.
                    var att1 = new PersianName(" ");
                    foreach (var at in attributes)
                    {
                        if (at is PersianName)
                        {
                            att1 = at as PersianName;
                            break;
                        }
                    }



                    return att1.Text;
                }

            }

            return "";
        }

    }

    /// <summary>
    /// Writes the object as a single JSON string token that holds the nested JSON text, so Read
    /// expects a string token and parses its content back into an AccessLevelClass.
    /// </summary>
    public class AccessLevelCoverter : JsonConverter<AccessLevelClass>
    {

        public override AccessLevelClass Read(ref Utf8JsonReader reader, Type typeToConvert,
            JsonSerializerOptions options)
        {
            return Json.FromJson<AccessLevelClass>(reader.GetString());
        }

        public override void Write(Utf8JsonWriter writer, AccessLevelClass value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(Json.ToStringJson(value));
        }
    }
}
