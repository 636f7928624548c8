/*
 * Keeps one shared language setting and calendar object that translate bracketed keys in UI
 * strings. ChangeLanguage first forces a fixed en-US Gregorian culture on the current and default
 * threads, whatever language is chosen. It then picks the calendar that matches the language.
 * GetValueAsync passes each parameter found in a key to that calendar and splices the returned
 * text back in, so it does nothing until ChangeLanguage has set a calendar.
 */
using PacketParser.Assistance.MultiLingual;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser
{
    public class LanguageAndCalendar
    {
        private bool _translateUi = false;
        private LanguageAndCalendar(LanguageTypes languges, bool changeCalture, bool translateUi)
        {
            _translateUi = translateUi;
            SelectedLangauge = languges;

        }
        public LanguageTypes SelectedLangauge { get; private set; }

        public ICalendar CaltureCalender { get; set; }

        private void ChangeSchemaLanguage()
        {
            using (var jm = new PacketParser.Entities.JaegerMonitor())
                try
                {
                    //تغيير فرهنگ
                    CultureInfo culture = new CultureInfo("en-US", true);
                    // Dates and numbers are formatted the same way for every selected language:
                    // Gregorian calendar, year first, dot decimals and ASCII digits.
                    culture.DateTimeFormat.Calendar = new GregorianCalendar();
                    culture.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
                    culture.DateTimeFormat.LongDatePattern = "yyyy/MM/dd";
                    culture.DateTimeFormat.FullDateTimePattern = "yyyy/MM/dd HH:mm:ss";
                    culture.DateTimeFormat.ShortTimePattern = "HH:mm";
                    culture.DateTimeFormat.LongTimePattern = "HH:mm:ss";

                    culture.NumberFormat.NumberDecimalSeparator = ".";
                    culture.NumberFormat.NumberGroupSeparator = ",";
                    culture.NumberFormat.NegativeSign = "-";
                    culture.NumberFormat.NativeDigits = new string[] {
                "0","1", "2", "3", "4", "5", "6", "7", "8","9",
           };
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
                    // The default thread cultures also apply to threads created later, not only to
                    // the calling one.
                    System.Globalization.CultureInfo.DefaultThreadCurrentCulture = culture;
                    System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = culture;

                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }

        public ReturnedSaveFuncInfo ChangeLanguage(LanguageTypes languages, string path, bool translateUi)
        {
            var retVal = new ReturnedSaveFuncInfo();
            try
            {
                this._translateUi = translateUi;
                SelectedLangauge = languages;
                // ChangeSchemaLanguage logs its own failures, so the calendar below is still
                // chosen even if the culture change throws.
                ChangeSchemaLanguage();


                switch (SelectedLangauge)
                {
                    case LanguageTypes.Farsi:
                        CaltureCalender = new FarsiCalender(path);
                        break;
                    case LanguageTypes.Arbic:
                        CaltureCalender = new ArbicCalendar(path);
                        break;
                    case LanguageTypes.English:
                    case LanguageTypes.Spanish:
                    case LanguageTypes.Turkish:
                    case LanguageTypes.EnterNational:
                        CaltureCalender = new EnglishCalendar(path);
                        break;
                    // Language values not listed above fall back to the Farsi calendar, the same
                    // as the startup default.
                    default:
                        CaltureCalender = new FarsiCalender(path);
                        break;
                }

                
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // The exception is logged and also returned to the caller inside retVal; by this
                // point the language fields may already have been updated.
                retVal.AddReturnedValue(ex);
            }

            return retVal;
        }

        public async Task<string> GetValueAsync(string key, bool changeOriginal = false)
        {
            try
            {
                if (CaltureCalender != null && !string.IsNullOrEmpty(key))
                {
                    var temp = key;

                    var paramterArray = Language.ChecKParamters(key);
                    if (paramterArray != null && paramterArray.Any())
                    {
                        foreach (var item in paramterArray)
                        {
                            if (!string.IsNullOrEmpty(item))
                            {
                                // The lookup uses the trimmed item, but the bracket match uses the
                                // untrimmed one: an item " Save " is looked up as "Save", and the
                                // text replaced is "[ Save ]".
                                var value = await CaltureCalender.GetValueAsync(item.Trim());
                                if (value != item)
                                {
                                    key = key.Replace("[" + item + "]", value);
                                }
                            }
                        }

                        // When no lookup changed anything and changeOriginal is set, every bracket
                        // is stripped, so a key such as [Save] comes back as Save.
                        if (temp == key && changeOriginal)
                            key = key.Replace("[", "").Replace("]", "");

                        return key;
                    }
                }

                return key;
            }
            catch (ThreadAbortException)
            {
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            // Cancellation and thread aborts are swallowed without logging. Because key is
            // reassigned inside the loop, a key that was partly replaced before the failure is
            // returned as it stands.
            return key;
        }

        public bool TranslateUi()
        {
            return _translateUi;
        }

        /// <summary>
        /// The shared instance starts as Farsi with UI translation off and no calendar, so
        /// GetValueAsync returns keys unchanged until ChangeLanguage runs.
        /// </summary>
        public static LanguageAndCalendar Instance = new LanguageAndCalendar(PacketParser.Assistance.MultiLingual.LanguageTypes.Farsi, false, false);
    }

}
