/*
 * Numbers the cheque operations 1 to 18 as short values, each with a Persian label. Zero is left
 * unnamed, so default(EnChequeOperation) matches no operation.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnChequeOperation : short
    {
        [PersianName("برگشت زدن")]
        BargashtZadan = 1,

        [PersianName("باطل کردن")]
        BatelKardan = 2,

        [PersianName("واگذار کردن")]
        VagozarKardan = 3,

        [PersianName("نقد کردن")]
        NaghdKardan = 4,

        /// <summary>
        /// BargashtoToEx's label reads as returning a bounced cheque to its earlier state.
        /// </summary>
        [PersianName("برگشتی به وضعیت قبل")]
        BargashtoToEx = 5,

        [PersianName("عودت چک برگشتی")]
        OdatBargashti = 6,

        [PersianName("عودت چک خرج شده")]
        OdatKharjShode = 7,

        /// <summary>
        /// Members 8, 10 and 11 move a cheque from assigned, cashed or voided back to on hand, and
        /// 12 moves it from collected back to assigned, per their labels.
        /// </summary>
        [PersianName("واگذار شده به موجود")]
        VagozarToMojod = 8,

        [PersianName("وصول کردن")]
        VosolKardan = 9,

        [PersianName("نقد شده به موجود")]
        NaghdToMojod = 10,

        [PersianName("باطل شده به موجود")]
        BatelToMojod = 11,

        [PersianName("وصول شده به واگذار")]
        VosolToVagozar = 12,

        [PersianName("اعلام پرداخت")]
        ElamPardakht = 13,

        /// <summary>
        /// Values 14 to 16 return a cheque from paid, voided or bounced back to payable.
        /// </summary>
        [PersianName("پرداخت شده به پرداختنی")]
        PardakhtShodeToPardakhtani = 14,

        [PersianName("باطل شده به پرداختنی")]
        BatelToPardakhtani = 15,

        [PersianName("برگشتی به پرداختنی")]
        BargashtiToPardakhtani = 16,

        [PersianName("عودت انتظامی")]
        OdatEntezami = 17,

        /// <summary>
        /// Per its label, 18 leaves the state that 17 enters.
        /// </summary>
        [PersianName("خروج از عودت انتظامی")]
        OdatToMojodEntezami = 18,
    }
}
