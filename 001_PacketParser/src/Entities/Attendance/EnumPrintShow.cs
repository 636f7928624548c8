/*
 * Maps each print form to a report layout name through the AttReportFileName attribute. The enum
 * value selects the form, and the attribute supplies the file name for that form.
 */
namespace PacketParser.Entities.Attendance
{
    public enum EnumPrintShow : int
    {
        /// <summary>
        /// Only this member has an explicit value, and the rest count up from it. FrmPersonel is 2,
        /// FrmListGharardad is 9 and VacationsTajmi is 17, so inserting a member shifts every later
        /// number.
        /// </summary>
        [AttReportFileName("Taradodkamel_A4")]
        FrmKamelTaradod = 1,
        [AttReportFileName("Personel_A4")]
        FrmPersonel,
        [AttReportFileName("listFish_A4")]
        FrmListFish,
        [AttReportFileName("Listasnad_A4")]
        FrmListAsnad,
        [AttReportFileName("Sanad_A4")]
        FrmSanad,
        [AttReportFileName("Fish_A4")]
        FrmFish,
        [AttReportFileName("Holiday_A4")]
        FrmHoliday,
        [AttReportFileName("TaradodJame_A4")]
        FrmTaradodJame,
        
        [AttReportFileName("ListGharardad_A4")]
        FrmListGharardad,
        [AttReportFileName("Gharadad_A4")]
        FrMgharardad,
        [AttReportFileName("TaradodKolPerson_A4")]
        FrmstKolPerson,
        [AttReportFileName("MorakhasiDaily_A4")]
        FrmMorakhasiDaily,
        [AttReportFileName("AllTaradod_A4")]
        AllTaradod,
        [AttReportFileName("InsuranceList_A4")]
        InsuranceList,
        [AttReportFileName("Vacations_A4")]
        Vacations,
        [AttReportFileName("AgreDedDet_A4")]
        AgreDedDet,
        [AttReportFileName("VacationsTajmi_A4")]
        VacationsTajmi,
    }
}
