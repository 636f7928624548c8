/*
 * Holds a fixed set of static string codes, one per invoice or order action: changing or removing
 * rows, saving with or without printing, moving between orders, and nine reserve slots. Each
 * property has only a getter that returns a constant literal, so callers cannot reassign a code at
 * runtime. No instance state is involved.
 */
using Newtonsoft.Json;

using PacketParser.Entities;

using Serilog;


namespace PacketParser.BusinessLayer
{
    /// <summary>
    /// Every member is static, so the codes are read through the type name and no instance is ever
    /// needed.
    /// </summary>
    public class InvoiceOrderActionModel
    {
        /// <summary>
        /// Every value here is a 13-digit string, and no two of the 30 properties return the same
        /// one, so a given code matches at most one action.
        /// </summary>
        public static string Increase { get { return "9920000000019"; } }
        public static string Decrease { get { return "9920000000026"; } }
        public static string RemoveRow { get { return "9920000000033"; } }
        public static string CashSave { get { return "9920000000040"; } }
        public static string CashSaveAndPrint { get { return "9920000000057"; } }
        /// <summary>
        /// Each numbered action comes as a plain and an AndPrint pair, and the two members of a
        /// pair have neighbouring codes in the sequence.
        /// </summary>
        public static string Poss1 { get { return "9920000000064"; } }
        public static string Poss1AndPrint { get { return "9920000000071"; } }
        public static string Poss2 { get { return "9920000000088"; } }
        public static string Poss2AndPrint { get { return "9920000000095"; } }
        public static string Poss3 { get { return "9920000000101"; } }
        public static string Poss3AndPrint { get { return "9920000000118"; } }
        public static string Poss4 { get { return "9920000000125"; } }
        public static string Poss4AndPrint { get { return "9920000000132"; } }
        public static string Save { get { return "9920000000149"; } }
        public static string SaveAndPrint { get { return "9920000000156"; } }
        public static string NewOrder { get { return "9920000000163"; } }
        public static string PreviewsOrder { get { return "9920000000170"; } }
        public static string NextOrder { get { return "9920000000187"; } }
        public static string FirstOrder { get { return "9920000000194"; } }
        public static string LastOrder { get { return "9920000000200"; } }
        public static string RemoveOrder { get { return "9920000000217"; } }
        /// <summary>
        /// Reserve1 to Reserve9 have distinct codes of their own, continuing the same sequence
        /// after RemoveOrder.
        /// </summary>
        public static string Reserve1 { get { return "9920000000224"; } }
        public static string Reserve2 { get { return "9920000000231"; } }
        public static string Reserve3 { get { return "9920000000248"; } }
        public static string Reserve4 { get { return "9920000000255"; } }
        public static string Reserve5 { get { return "9920000000262"; } }
        public static string Reserve6 { get { return "9920000000279"; } }
        public static string Reserve7 { get { return "9920000000286"; } }
        public static string Reserve8 { get { return "9920000000293"; } }
        public static string Reserve9 { get { return "9920000000309"; } }

    }
}
