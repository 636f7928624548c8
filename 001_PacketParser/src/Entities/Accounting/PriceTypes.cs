/*
 * Supplies fixed lists of price-type choices for UI selection, each entry wrapping one EnPriceType
 * value in ValueMember.
 */
using System;
using System.Collections.Generic;

namespace PacketParser.Entities.Accounting
{
    public class PriceTypes : EnumForUi<EnPriceType>
    {
        /// <summary>
        /// Twelve entries in a fixed order: none, the two last-sale prices (to everyone and to the
        /// customer), sell1 through sell8, then Regular. Order matters if a caller binds by
        /// position.
        /// </summary>
        public static List<PriceTypes> GetSellPrices()
        {
            List<PriceTypes> lst = new List<PriceTypes>();
            try
            {
                lst.Add(new PriceTypes { ValueMember = EnPriceType.none });
                lst.Add(new PriceTypes { ValueMember = EnPriceType.LastSellToAll });
                lst.Add(new PriceTypes { ValueMember = EnPriceType.LastSellToCus });
                lst.Add(new PriceTypes { ValueMember = EnPriceType.sell1 });
                lst.Add(new PriceTypes { ValueMember = EnPriceType.sell2 });
                lst.Add(new PriceTypes { ValueMember = EnPriceType.sell3 });
                lst.Add(new PriceTypes { ValueMember = EnPriceType.sell4 });
                lst.Add(new PriceTypes { ValueMember = EnPriceType.sell5 });
                lst.Add(new PriceTypes { ValueMember = EnPriceType.sell6 });
                lst.Add(new PriceTypes { ValueMember = EnPriceType.sell7 });
                lst.Add(new PriceTypes { ValueMember = EnPriceType.sell8 });
                lst.Add(new PriceTypes { ValueMember = EnPriceType.Regular });
            }
            catch (Exception ex)
            {
                // An exception is only logged, and the list built up to that point is still
                // returned.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return lst;
        }
        /// <summary>
        /// Exactly the eight numbered sell prices, sell1 through sell8, without none, the last-sale
        /// options or Regular.
        /// </summary>
        public static List<PriceTypes> GetSellPrices_fixedTo8Items()
        {
            List<PriceTypes> lst = new List<PriceTypes>();
            try
            {
                lst.Add(new PriceTypes { ValueMember = EnPriceType.sell1 });
                lst.Add(new PriceTypes { ValueMember = EnPriceType.sell2 });
                lst.Add(new PriceTypes { ValueMember = EnPriceType.sell3 });
                lst.Add(new PriceTypes { ValueMember = EnPriceType.sell4 });
                lst.Add(new PriceTypes { ValueMember = EnPriceType.sell5 });
                lst.Add(new PriceTypes { ValueMember = EnPriceType.sell6 });
                lst.Add(new PriceTypes { ValueMember = EnPriceType.sell7 });
                lst.Add(new PriceTypes { ValueMember = EnPriceType.sell8 });

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return lst;
        }
    }
}
