/*
 * Stores one suggested bank account, with branch code, account number and bank name, implementing
 * ISuggestedBank, alongside Guid and Modified; Status starts as true.
 */
using PacketParser.Entities.Interfaces;
using System;
using System.ComponentModel;

namespace PacketParser.Entities
{
    public class WebSuggestedBank : ISuggestedBank
    {
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        /// <summary>
        /// شماره شعبه
        /// </summary>
        public string ShobeCode { get; set; }

        /// <summary>
        /// شماره حساب
        /// </summary>
        public string AccountNo { get; set; }

        /// <summary>
        /// نام بانک
        /// </summary>
        public string BankName { get; set; }

        [DefaultValue(true)]
        public bool Status { get; set; } = true;
    }
}
