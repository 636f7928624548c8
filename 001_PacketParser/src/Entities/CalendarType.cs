/*
 * Calendar choices labelled with System.ComponentModel.Description instead of PersianName. Code
 * that reads PersianName finds no label on these members.
 */
using System.ComponentModel;

namespace PacketParser.Entities;

  public enum CalendarType
    {
        [Description("هجری شمسی")] PersianCalendar =0,
        [Description("هجری قمری")] HijriCalendar = 1,
        [Description("میلادی")] GregorianCalendar = 2
    }
