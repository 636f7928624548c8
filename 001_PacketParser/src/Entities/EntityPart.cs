/*
 * Short-backed codes for record kinds, mostly with explicit numbers, so reordering members changes
 * no value. The sequence is not contiguous: 13, 22 to 25, 27, 29 to 34, 74 to 79, 96 to 99 and 115
 * to 117 have no member. The comments group related kinds, but the numbers alone define identity.
 */
namespace PacketParser.Entities
{
    public enum EntityPart : short
    {
        /// <summary>
        /// None takes the implicit value 0, which is also default(EntityPart).
        /// </summary>
        None,
        //GPart:1 =>Entities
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
        /// <summary>
        /// Value 13 is skipped between Settings (12) and ContactUs (14), so it is still free for a
        /// new member.
        /// </summary>
        ContactUs = 14,
        HyperLink = 15,
        News = 16,
        FileInformations = 17,
        Reception = 18,
        Pardakht = 19,
        Order = 20,
        Delivery = 21,
        Barcode = 26,
        Gps = 28,
        Ticket = 35,
        TicketDet = 36,
        TicketPart = 37,
        TicketStatus = 38,
        Desc = 39,


        //1.Attendance
        //1.1   Bank
        AttendanceBank = 40,
        AttendanceBankHesabType = 41,
        //1.2   Alaem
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
        //1.3   Att
        AttendanceAttSanad = 55,
        AttendanceShiftCodeing = 56,
        AttendanceShiftDet = 57,
        AttendanceShiftProgrammableDet = 58,
        AttendanceShiftMain = 59,
        //1.4   Comp
        AttendanceCompany = 60,
        AttendanceHoliday = 61,
        //1.5   Rpt
        AttendanceRptGen = 62,
        AttendanceRptGenDet = 63,
        //1.6   Other
        AttendanceAgreedDeduction = 64,
        AttendanceFish = 65,
        AttBenefitsDeductions = 66,
        AttendanceTaxTable = 67,
        AttendanceAttTaradodDet = 68,

        //1.8   User
        AttendanceLogOnPersonel = 69,
        AttendanceMorakhasidaily = 70,
        AttendanceMorakhasiCodeing = 71,
        AttendanceLogUsers = 72,
        AttendanceUserAttendance = 73,

        /// <summary>
        /// Values 74 to 79 are unassigned between the attendance block and Visit.
        /// </summary>
        Visit = 80,

        AghsatAshkhas = 81,
        AghsatShakhsi = 82,

        ViewCheckSh = 83,
        ViewCheckM = 84,

        TafsilGroup = 85,

        //2.CallerId
        CallingLog = 86,

        LastPrice = 87,
        Tafsil = 88,
        Moein = 89,

        Kol = 90,

        ProductAttribute = 91,

        UserLog = 92,
        Sanad = 93,

        PrdAnbarGardani = 94,
        DepEnteghal = 95,


        /// <summary>
        /// LkInfo jumps to 100, leaving 96 to 99 free.
        /// </summary>
        LkInfo = 100,

        ChequeMOperation = 101,
        ChequeShOperation = 102,
        PrdSerial = 103,

        IntroductionMethod = 104,

        State = 105,
        City = 106,
        Area = 107,
        SanadStatusReport = 108,
        SanadPrint = 109,


        EntitySync = 110,

        VisitorArea = 111,
        Account = 112,

        CustomerRole = 113,

        Note = 114,

        /// <summary>
        /// AttPersonLeave is 118, leaving 115 to 117 free; a new member written after it without a
        /// number would implicitly get 119.
        /// </summary>
        AttPersonLeave = 118,
    }
}
