/*
 * Numbers entity parts with explicit int values in blocks separated by gaps: 1–12, 14–17, 18–28,
 * 35–39, 40–73 and 80–86. The values 13, 22–25, 27 and 29–34 have no member, so casting such a
 * number yields an unnamed value.
 */
namespace PacketParser.Entities
{
    /// <summary>
    /// جداولی که در حسابداری داده به آن ها ارسال می شود 
    /// </summary>
    public enum EntityPart
    {
        /// <summary>
        /// None = 0 is the default.
        /// </summary>
        None = 0,


        //  Basic Info
        Product = 1,
        ProductGroup = 2,
        ProductVahed = 3,
        Customer = 4,
        CustomerGroup = 5,
        CustomerTitle = 6,
        Depot = 7,
        ProductAnbarRelation = 8,
        HesabTree = 9,
        User = 10,
        GardeshTafsili = 11,
        Settings = 12,

        // Web Site
        ContactUs = 14,
        HyperLink = 15,
        News = 16,
        FileInformations = 17,


        // Sanad Section
        Reception = 18 ,
        Pardakht = 19 ,
        Order = 20,
        Delivery = 21,
        Barcode = 26,
        Gps = 28,


        /// <summary>
        /// Ticket members hold 35–38 and Desc holds 39, just before the attendance block at 40.
        /// </summary>
        Ticket = 35,
        TicketDet = 36,
        TicketPart = 37,
        TicketStatus = 38,
        Desc = 39,


        // بخش حضور و غیاب
        AttendanceBank = 40,
        AttendanceBankHesabType = 41,
        AttendanceBaseYearsSalary = 42,
        AttendanceGharardad = 43,
        AttendanceGroupSanavat = 44,
        AttendancePerEisar = 45,
        AttendancePerKhedmat = 46,
        AttendancePerKhedmatPlace = 47,
        AttendancePerPart = 48,
        AttendancePerSalaryType = 49,
        AttendancePerTypeEstekhdam = 50,
        AttendancePerWorkTitle = 51,
        AttendancePerson = 52,
        AttendancePersonGroup = 53,
        AttendancePersonTitle = 54,
        AttendanceAttSanad = 55,
        AttendanceShiftCodeing = 56,
        AttendanceShiftDet = 57,
        AttendanceShiftProgrammableDet = 58,
        AttendanceShiftMain = 59,
        AttendanceCompany = 60,
        AttendanceHoliday = 61,
        AttendanceRptGen = 62,
        /// <summary>
        /// Four members share this line at 63–66; each value is still set explicitly.
        /// </summary>
        AttendanceRptGenDet = 63, AttendanceAgreedDeduction = 64, AttendanceFish = 65, AttBenefitsDeductions=66,
        AttendanceTaxTable=67,
        AttendanceAttTaradodDet = 68,
        AttendanceLogOnPersonel = 69,
        AttendanceMorakhasidaily = 70,
        AttendanceMorakhasiCodeing = 71,
        AttendanceLogUsers = 72,
        AttendanceUserAttendance = 73,

        /// <summary>
        /// Members from 80 up follow the attendance block after a gap at 74–79.
        /// </summary>
        Visit=80,
        AghsatAshkhas=81,
        AghsatShakhsi=82,
        ViewCheckSh=83,
        ViewCheckM=84,
        TafsilLevel = 85,
        CallingLog = 86,
    }
}
