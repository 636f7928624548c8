/*
 * Lists cheque states 1 to 9 as short values with Persian labels, among them on hand, bounced,
 * spent, assigned, cashed, voided and collected.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnChequeStatus : short
    {
        [PersianName("موجود")]
        Mojod = 1,

        [PersianName("برگشتی")]
        Bargashti = 2,

        [PersianName("خرج شده")]
        KharjShode = 3,

        [PersianName("واگذار شده")]
        VagozarShode = 4,

        [PersianName("نقد شده")]
        NaghdShode = 5,

        [PersianName("باطل شده")]
        BatelShode = 6,

        [PersianName("وصول شده")]
        VosolShode = 7,

        [PersianName("پرداختنی")]
        Pardakhtani = 8,

        [PersianName("پرداخت شده")]
        PardakhtShode = 9,

        /// <summary>
        /// The installment states jump to 201 (receivable) and 202 (payable), so 10 to 200 name no
        /// member.
        /// </summary>
        [PersianName("اقساط دریافتنی")]
        QestVarede = 201,

        [PersianName("اقساط پرداختنی")]
        QestSadere = 202,
    }
}
