/*
 * Holds one boolean permission flag per expense action named in the Persian labels: view, add,
 * delete, edit, balance and turnover report. Every flag starts as true.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access;

public class HazineAccess
{

    /// <summary>
    /// DefaultValue(true) only records the default as metadata. The = true initializer is what sets
    /// the value, so changing a default means editing both.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("مشاهده لیست هزینه ها")]
    public bool Hazine_See { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("افزودن هزینه جدید")]
    public bool Hazine_Insert { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("حذف هزینه های موجود")]
    public bool Hazine_Delete { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("ویرایش هزینه های موجود")]
    public bool Hazine_Update { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("مشاهده مانده حساب هزینه")]
    public bool Hazine_SeeAccount { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("مشاهده گزارش گردش هزینه")]
    public bool Hazine_Report { get; set; } = true;
}
