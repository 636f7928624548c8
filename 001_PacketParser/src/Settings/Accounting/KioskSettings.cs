/*
 * Holds kiosk options: the theme, the selected product group, which sign-in methods are allowed,
 * the menu title, display flags and the currency. It converts itself to and from JSON through the
 * shared Json helper, and KeyName is its constant key. Parsing errors are logged and rethrown,
 * while serialization errors are logged and produce an empty string.
 */
using System;
using PacketParser.Entities;
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace PacketParser.Settings.Accounting
{
    public class KioskSettings
    {
        public KioskSettings()
        {
        }
        /// <summary>
        /// Theme and CurrenyType start at their enums' zero value, and ProductGroupSelectedGuid
        /// starts at Guid.Empty.
        /// </summary>
        public EnTheme Theme { get; set; }
        public Guid ProductGroupSelectedGuid { get; set; }
        /// <summary>
        /// DefaultValue only describes the default to code that reads the attribute. The
        /// initializer is what makes each sign-in flag start true on a new instance.
        /// </summary>
        [DefaultValue(true)]
        public bool AuthorizeByCode { get; set; } = true;
        [DefaultValue(true)]
        public bool AuthorizeByUserName { get; set; } = true;
        [DefaultValue(true)]
        public bool AuthorizeByMobile { get; set; } = true;
        [DefaultValue(true)]
        public bool AuthorizeByCard { get; set; } = true;
        private string _title = "";
        public string MenuTitle
        {
            get
            {
                // The getter replaces a null or empty title with the default menu caption and
                // writes it back to the field. Assigning "" or null therefore reads back as that
                // caption, never as empty.
                if (string.IsNullOrEmpty(_title))
                {
                    _title = "منو";
                }
                return _title;
            }
            set { _title = value; }
        }
        public bool ShowPopularProducts { get; set; }
        public bool ShowServeType { get; set; }
        public EnCurreny CurrenyType { get; set; }

        public const string KeyName = "Acc_KioskSettings";

        #region Method
        /// <summary>
        /// تبدیل رشته دادناسی به شی
        /// </summary>
        /// <param name="data">رشته ورودی مورد نظر</param>
        /// <returns>کلاس موردنظر دادناسی</returns>
        public static KioskSettings FromString(string data)
        {
            using (JaegerMonitor jm = new JaegerMonitor())
                try
                {
                    // Any failure here is logged and rethrown, so bad input reaches the caller as
                    // an exception rather than as a partly filled object.
                    return Json.FromJson<KioskSettings>(data);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }

        }
        /// <summary>
        /// تبدیل شی به رشته
        /// </summary>
        /// <returns>شی تبدیل شده به رشته</returns>
        public override string ToString()
        {
            using (JaegerMonitor jm = new JaegerMonitor())
                try
                {
                    return Json.ToStringJson(this);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // Serialization failures are logged and yield an empty string instead of an
                    // exception.
                    return "";
                }
        }
        #endregion

    }
}
