/*
 * Permission switches for Zayeat invoices: price editing, insert, delete, update, print and
 * reporting. Each has a PersianName label and a DefaultValue that matches its initializer.
 * Zayeat_EditPrice is the only one that starts false; every other switch starts true.
 */
using System.ComponentModel;
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Access
{
  public  class ZayeatAccess
    {
        /// <summary>
        /// Starts false, so price editing is off for a newly created access object.
        /// </summary>
        [PersianName("تغییر قیمت اقلام ضایعات ")]
        [System.ComponentModel.DefaultValue(false)]
        public bool Zayeat_EditPrice { get; set; } = false;
        [PersianName("صدور فاکتور ضایعات")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Zayeat_Insert { get; set; } = true;
        /// <summary>
        /// The plain Delete, Update, Print and Report switches are labelled for invoices of all
        /// users. Their _Self counterparts are labelled for the user's own invoices only.
        /// </summary>
        [PersianName("حذف فاکتور ضایعات (کلیه کاربران) ")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Zayeat_Delete { get; set; } = true;
        [PersianName("ویرایش فاکتور ضایعات (کلیه کاربران) ")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Zayeat_Update { get; set; } = true;
        [PersianName("ویرایش فاکتور ضایعات (فقط خودش) ")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Zayeat_Update_Self { get; set; } = true;
        [PersianName("حذف فاکتور ضایعات (فقط خودش) ")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Zayeat_Delete_Self { get; set; } = true;
        [PersianName("چاپ فاکتور ضایعات (کلیه کاربران) ")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Zayeat_Print { get; set; } = true;
        [PersianName("چاپ فاکتور ضایعات (فقط خودش) ")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Zayeat_Print_Self { get; set; } = true;
        [PersianName("گزارش گیری فاکتور های ضایعات  (کلیه کاربران) ")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Zayeat_Report { get; set; } = true;
        [PersianName("گزارش گیری فاکتور های ضایعات  (فقط خودش) ")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Zayeat_ReportSelf { get; set; } = true;
        /// <summary>
        /// Labelled for reports on invoices from previous days.
        /// </summary>
        [PersianName("گزارش گیری از فاکتور های ضایعات روز های قبل")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Zayeat_ReportPreviuseDay { get; set; } = true;

    }
}
