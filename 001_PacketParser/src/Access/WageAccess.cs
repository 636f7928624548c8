/*
 * Permission switches for bank wage records: show the list, insert, update and delete. All four
 * start as true and carry PersianName labels.
 */
using System.ComponentModel;
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Access
{
    public class WageAccess
    {
        /// <summary>
        /// Wage_ShowForm has no DefaultValue attribute, while the other three declare true.
        /// </summary>
        [PersianName("مشاهده لیست کارمزدهای بانکی")]
        public bool Wage_ShowForm { get; set; } = true;
        [PersianName("تعریف کارمزد جدید")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Wage_Insert { get; set; }=true;
        [PersianName("ویرایش کارمزد")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Wage_Update { get; set; } = true;

        [PersianName("حذف کارمزد")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Wage_Delete { get; set; } = true;


    }
}
