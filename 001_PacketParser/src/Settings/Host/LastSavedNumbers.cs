/*
 * Keeps the last saved number for each document kind, one int per kind, in a
 * Serializable<LastSavedNumbers> record. Ten of the named properties have a one-letter alias, a to
 * j, whose getter and setter pass straight through to the named property. Both names therefore
 * read and write the same stored value. GetByType is the only method, and it picks the value for a
 * Document value through a switch.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.Settings.Host
{
    public class LastSavedNumbers : Serializable<LastSavedNumbers>
    {
        public int LastReceptionId2 { get; set; }
        /// <summary>
        /// Setting a to 7 sets LastReceptionId2 to 7, and the reverse also holds. The same applies
        /// to each alias down to j.
        /// </summary>
        public int a
        {
            get => LastReceptionId2;
            set => LastReceptionId2 = value;
        }
        public int LastPardakhtId2 { get; set; }
        public int b
        {
            get => LastPardakhtId2;
            set => LastPardakhtId2 = value;
        }
        public int LastOrderSellId2 { get; set; }
        public int c
        {
            get => LastOrderSellId2;
            set => LastOrderSellId2 = value;
        }
        public int LastOrderBuyId2 { get; set; }
        public int d
        {
            get => LastOrderBuyId2;
            set => LastOrderBuyId2 = value;
        }
        public int LastOrderBackSellId2 { get; set; }
        public int e
        {
            get => LastOrderBackSellId2;
            set => LastOrderBackSellId2 = value;
        }
        public int LastOrderBackBuyId2 { get; set; }
        public int f
        {
            get => LastOrderBackBuyId2;
            set => LastOrderBackBuyId2 = value;
        }
        public int LastPishFactorId2 { get; set; }
        public int g
        {
            get => LastPishFactorId2;
            set => LastPishFactorId2 = value;
        }
        public int LastZayeatId2 { get; set; }
        public int h
        {
            get => LastZayeatId2;
            set => LastZayeatId2 = value;
        }
        public int LastAmaniVorodId2 { get; set; }
        public int i
        {
            get => LastAmaniVorodId2;
            set => LastAmaniVorodId2 = value;
        }
        public int LastAmaniKhorojId2 { get; set; }
        public int j
        {
            get => LastAmaniKhorojId2;
            set => LastAmaniKhorojId2 = value;
        }
        /// <summary>
        /// LastPreBuyId2 has no one-letter alias. It is reached only by its own name or through
        /// GetByType with Document.OrderPreBuy.
        /// </summary>
        public int LastPreBuyId2 { get; set; }

        /// <summary>
        /// Returns the stored number for factorType; for example, Document.Zayeat returns
        /// LastZayeatId2. Any Document value not listed in the switch returns 0, so a caller cannot
        /// tell an unlisted kind from a listed kind whose number is still 0.
        /// </summary>
        public int GetByType(Document factorType)
        {
            switch (factorType)
            {
                case Document.Reception:
                    return LastReceptionId2;
                case Document.Pardakht:
                    return LastPardakhtId2;
                case Document.OrderSell:
                    return LastOrderSellId2;
                case Document.OrderBuy:
                    return LastOrderBuyId2;
                case Document.OrderBackSell:
                    return LastOrderBackSellId2;
                case Document.OrderBackBuy:
                    return LastOrderBackBuyId2;
                case Document.PishFactor:
                    return LastPishFactorId2;
                case Document.OrderPreBuy:
                    return LastPreBuyId2;
                case Document.Zayeat:
                    return LastZayeatId2;
                case Document.AmaniVorod:
                    return LastAmaniVorodId2;
                case Document.AmaniKhoroj:
                    return LastAmaniKhorojId2;
                default:
                    return 0;
            }
        }
    }
}
