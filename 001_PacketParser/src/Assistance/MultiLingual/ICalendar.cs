/*
 * A contract for a calendar that converts between DateTime values and date strings. It also
 * formats dates and times, and does arithmetic and part extraction on date strings.
 * CalendarToMiladi and MiladiToCalendar are the two conversion directions. Most other string
 * members take the string form, and EnPartDate selects which part to add or read. LstLangauge
 * holds string pairs in a thread-safe dictionary, GetValueAsync returns a string for a key, and
 * Dispose is declared directly on the interface.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using PacketParser.Entities;

namespace PacketParser.Assistance.MultiLingual
{
    public interface ICalendar
    {    
        string[] GetListOfMonth();
        ConcurrentDictionary<string, string> LstLangauge { get; set; }     
        DateTime CalendarToMiladi(string dateParam);
        bool CheckDate(string dateSh);
        string MiladiToCalendar(DateTime dateM);  
        string ToShortDate(DateTime dateM);
        /// <summary>
        /// Returns the last day of the month as a number, while the EndDayOfMonth overloads return
        /// a DateTime.
        /// </summary>
        int EndDayOfMonthInt(short civilMonth, int civilyear);
        string GetMonthName(string month);
        string GetMonthName(DateTime date);
        string ToLongDateWithoutYear(DateTime dateM);
        string ToLongTimeString(DateTime dateM);
        DateTime EndDayOfMonth(string Date);
        DateTime EndDayOfMonth(short Month, int Year);
        DateTime EndDayOfMonth();
        DateTime StartDayOfMonth();
        DateTime StartDayOfMonth(string Date);
        DateTime StartDayOfMonth(short Month, int Year);
        string Today();
        string AddToDate(int count, string date, EnPartDate part);
        string GetDayNameOfWeek(DateTime dateM);

        string AddYear(string Date, int yearCount);
        string GetPartday(string date, EnPartDate type);
        int GetDayOfDate(string dateSh);
        string Minutes2TimeFormat(int min);
        int GetYearOfDate(string dateSh);
        int GetMonthOfDate(string date);
        string AddMonth(string Date, int Count);
        string MiladitoCalenderText(DateTime dateM);
        string DateToFormatTime(DateTime dateM);
        Task<string> GetValueAsync(string key);
        string Content { get; }

        void Dispose();

    }
}
