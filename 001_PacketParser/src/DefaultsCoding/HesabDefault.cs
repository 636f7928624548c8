/*
 * Fixed ledger identifiers held as public instance fields, paired as debit and credit accounts on
 * a Kosorat side and an Ezafat side. Each pair is given at both the Tafsil and the Moein level.
 * Because they are writable fields rather than getters, a caller can overwrite a value on one
 * instance without affecting any other instance.
 */
using System;
using PacketParser.Entities;

namespace PacketParser.DefaultsCoding
{
    /// <summary>
    /// The four Tafsil fields come first and the four Moein fields follow, both in the order
    /// Kosorat debit, Kosorat credit, Ezafat debit, Ezafat credit. Each field is parsed once when
    /// the instance is constructed.
    /// </summary>
    public class HesabDefault
    {
        /// <summary>
        /// کد تفصیل هرینه بلندمدت تسعیر
        /// </summary>
        public Guid KosoratDebitTafsilGuid = Guid.Parse("4ae617b1-7936-4bf4-9738-2e212de2c19e");
        /// <summary>
        /// کد تفصیل سرفصل حسابهای انتظامی بستانکار تسعیر
        /// </summary>
        public Guid kosoratCreditTafsilGuid = Guid.Parse("c76103d2-a3cb-4689-807c-2283a1209f03");
        /// <summary>
        /// کد تفصیل بدهکار درآمد ناشی از تسعیر
        /// </summary>
        public Guid EzafatDebitTafsilGuid = Guid.Parse("cf2c4b2a-1f09-424e-84d4-163353276ed9");
        /// <summary>
        /// کد تفصیل سرفصل حسابهای انتظامی بستانکار تسعیر
        /// </summary>
        public Guid EzafatCreditTafsilGuid = Guid.Parse("5b9b6e5b-f281-4659-aae9-c23b0f91da70");
        /// <summary>
        /// کد معین تفصیل هرینه بلندمدت تسعیر
        /// </summary>
        public Guid KosoratDebitMoeinGuid = Guid.Parse("06a82074-2c81-495d-addf-12492aae54c3");
        /// <summary>
        /// کد تفصیل سرفصل حسابهای انتظامی بستانکار تسعیر
        /// </summary>
        public Guid kosoratCreditMoeinGuid = Guid.Parse("b80ebdc3-295c-43d0-af96-9920efe44b3c");
        /// <summary>
        /// کد معین تفصیل بدهکار درآمد ناشی از تسعیر
        /// </summary>
        public Guid EzafatDebitMoeinGuid = Guid.Parse("b80ebdc3-295c-43d0-af96-9920efe44b3c");
        /// <summary>
        /// کد معین تفصیل سرفصل حسابهای انتظامی بستانکار تسعیر
        /// </summary>
        public Guid EzafatCreditMoeinGuid = Guid.Parse("fe68514f-dbc3-4af4-b509-297f6d6d4625");
    }
}
