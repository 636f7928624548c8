/*
 * Maps each print form to a report file name through AttReportFileName. Values run from 1 to 16
 * with no 0, so a default value matches no member and has no file name.
 */
namespace PerformanceEntites.Entities.Attendance
{
    public enum EnumPrintShow
    {
        [AttReportFileName("Taradodkamel605_A4")]
        FrmKamelTaradod = 1,
        [AttReportFileName("Personel605_A4")]
        FrmPersonel = 2,
        [AttReportFileName("listFish605_A4")]
        FrmListFish = 3,
        [AttReportFileName("Listasnad605_A4")]
        FrmListAsnad = 4,
        [AttReportFileName("Sanad605_A4")]
        FrmSanad = 5,
        /// <summary>
        /// Unlike most entries, this file name ends in 634_A4 rather than 605_A4. RptVacations at
        /// 15 does the same.
        /// </summary>
        [AttReportFileName("Fish634_A4")]
        FrmFish = 6,
        [AttReportFileName("Holiday605_A4")]
        FrmHoliday = 7,
        [AttReportFileName("TaradodJame605_A4")]
        FrmTaradodJame = 8,
        [AttReportFileName("ListGharardad605_A4")]
        FrmListGharardad = 9,
        [AttReportFileName("Gharadad605_A4")]
        FrMgharardad = 10,
        [AttReportFileName("TaradodKolPerson605_A4")]
        FrmstKolPerson = 11,
        [AttReportFileName("MorakhasiDaily605_A4")]
        FrmMorakhasiDaily = 12,
        [AttReportFileName("RptAllTaradod605_A4")]
        RptAllTaradod = 13,
        [AttReportFileName("RptInsuranceList605_A4")]
        InsuranceList = 14,
        [AttReportFileName("RptVacations634_A4")]
        RptVacations = 15,
        [AttReportFileName("RptAgreDedDet605_A4")]
        RptAgreDedDet = 16
    }
}
