/*
 * Short-backed file categories, each tagged with a local path, a remote path and sometimes a
 * Persian display name. Values run implicitly from None (0) to Cheque (32), and Stimul and
 * StimulOld are pinned to 33 and 34, the next values in order, so the sequence has no gap. Only
 * PicPrd, PicCustomer, PicSign, PicPrdGroup, PicPrdOthers and Pictures name a local path, and only
 * Slider, PicPrd, PicCustomer, Other and PicPrdGroup name a remote path; PicPrd, PicCustomer and
 * PicPrdGroup name both.
 */
namespace PacketParser.Entities
{
    public enum FileManagement_Parts : short
    {

        /// <summary>
        /// None is 0 and therefore the value of an unset field.
        /// </summary>
        [PersianNameAttribute.PersianName("نامشخص"), LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath("")]
        None,

        [PersianNameAttribute.PersianName("اسلایدر"), LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath("slider")]
        Slider,
        /// <summary>
        /// LogoIconBanner, like several members below, carries no PersianName attribute.
        /// </summary>
        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath("")]
        LogoIconBanner,
        /// <summary>
        /// The local paths use escaped backslashes in ordinary strings, so this text is .\Pictures,
        /// a path relative to the process's current directory.
        /// </summary>
        [LocalFilePathAttribute.LocalFilePath(".\\Pictures"), RemoteFilePathAttribute.RemoteFilePath("products")]
        PicPrd,
        /// <summary>
        /// PicCustomer, PicSign and PicPrdGroup use subfolders of the local folder that PicPrd
        /// names.
        /// </summary>
        [LocalFilePathAttribute.LocalFilePath(".\\Pictures\\Persons"), RemoteFilePathAttribute.RemoteFilePath("customers")]
        PicCustomer,
        [LocalFilePathAttribute.LocalFilePath(".\\Pictures\\Signs"), RemoteFilePathAttribute.RemoteFilePath("")]
        PicSign,
        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath("")]
        Ticket,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath("Other")]
        Other,

        [LocalFilePathAttribute.LocalFilePath(".\\Pictures\\PRDGroup"), RemoteFilePathAttribute.RemoteFilePath("ProductsGroup")]
        PicPrdGroup,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath(""), PersianNameAttribute.PersianName("پشتیبان گیری اینترنتی")]
        NPBackupService,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath("")]
        Temp,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath("")]
        Global,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath(""), PersianNameAttribute.PersianName("حسابداری")]
        Accounting,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath(""), PersianNameAttribute.PersianName("باجه")]
        Baje,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath(""), PersianNameAttribute.PersianName("ترازو")]
        ScaleDal,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath(""), PersianNameAttribute.PersianName("حضور و غیاب")]
        TimeAttendance,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath("")]
        SharedFiles,

        /// <summary>
        /// PicPrdOthers and Pictures share the same local path text, spelled with a lower-case p
        /// unlike PicPrd's.
        /// </summary>
        [LocalFilePathAttribute.LocalFilePath(".\\pictures"), RemoteFilePathAttribute.RemoteFilePath("")]
        PicPrdOthers,

        [LocalFilePathAttribute.LocalFilePath(".\\pictures"), RemoteFilePathAttribute.RemoteFilePath("")]
        Pictures,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath("")]
        Stimulsoft2018,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath("")]
        Stimulsoft2013,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath(""), PersianNameAttribute.PersianName("وب سرویس")]
        WebService,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath("")]
        WebSms,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath("")]
        WebGsm,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath(""), PersianNameAttribute.PersianName("چک پرینت")]
        ChequePrint,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath(""), PersianNameAttribute.PersianName("حسابیار")]
        Hesabyar,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath(""), PersianNameAttribute.PersianName("پیامک")]
        Sms,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath(""), PersianNameAttribute.PersianName("بروززسانی اینترنتی")]
        InternetUpdate,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath(""), PersianNameAttribute.PersianName("گزارش ساز پویا")]
        DynamicReportBuilder,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath(""), PersianNameAttribute.PersianName("WebNp")]
        WebNp,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath(""), PersianNameAttribute.PersianName("سفارش گیر")]
        SefareshGir,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath(""), PersianNameAttribute.PersianName("SanadStatusReport")]
        SanadStatusReport,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath(""), PersianNameAttribute.PersianName("Cheque")]
        Cheque,

        /// <summary>
        /// Stimul and StimulOld carry explicit values; a member inserted anywhere above them would
        /// shift Cheque to 33, equal to Stimul, and C# accepts duplicate enum values without
        /// complaint.
        /// </summary>
        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath(""), PersianNameAttribute.PersianName("استیمول")]
        Stimul = 33,

        [LocalFilePathAttribute.LocalFilePath(""), RemoteFilePathAttribute.RemoteFilePath(""), PersianNameAttribute.PersianName("استیمول قدیمی")]
        StimulOld = 34

    }
}
