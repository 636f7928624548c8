/*
 * Stores per-user order display options: three short values, a set of color strings for different
 * order kinds and row states, and a report filter object. Each color property falls back lazily.
 * When its backing field is null or empty, the getter writes a fixed hex default into the field
 * and returns it, so reading a property can change the object's state. Setting a color to null or
 * an empty string therefore restores its default on the next read.
 */
namespace PacketParser.Settings.Accounting.UserSettings
{
    public class UserOrderSettings
    {

        #region Properties

        /// <summary>
        /// These three shorts have no initializer and start at 0.
        /// </summary>
        public short First { get; set; }
        public short Sencond { get; set; }
        public short Third { get; set; }
        /// <summary>
        /// The backing field starts null, so the first read of OrderSellColor stores and returns
        /// the default.
        /// </summary>
        string _orderSellColor;
        public string OrderSellColor
        {
            get
            {
                // IsNullOrEmpty treats only null and "" as unset; a whitespace string such as " "
                // is returned unchanged, and no color format check is made.
                if (string.IsNullOrEmpty(_orderSellColor))
                {
                    // Example: after OrderSellColor = null, a read finds null here, stores
                    // "#deb887" and returns it; later reads skip this branch.
                    _orderSellColor = "#deb887";
                }

                return _orderSellColor;
            }
            // The setter stores the value as given, with no trimming or validation.
            set
            {
                _orderSellColor = value;
            }
        }

        string _orderBackSellColor;
        public string OrderBackSellColor
        {
            get
            {
                if (string.IsNullOrEmpty(_orderBackSellColor))
                {
                    _orderBackSellColor = "#808080";
                }

                return _orderBackSellColor;
            }
            set
            {
                _orderBackSellColor = value;
            }
        }

        string _orderBuyColor;
        public string OrderBuyColor
        {
            get
            {
                if (string.IsNullOrEmpty(_orderBuyColor))
                {
                    _orderBuyColor = "#2e8b57";
                }

                return _orderBuyColor;
            }
            set
            {
                _orderBuyColor = value;
            }
        }

        string _orderBackBuyColor;
        public string OrderBackBuyColor
        {
            get
            {
                if (string.IsNullOrEmpty(_orderBackBuyColor))
                {
                    // OrderBackBuyColor and OrderZayeatColor share this default, so at their
                    // defaults the two cannot be told apart by color.
                    _orderBackBuyColor = "#4682b4";
                }

                return _orderBackBuyColor;
            }
            set
            {
                _orderBackBuyColor = value;
            }
        }

        string _orderZayeatColor;
        public string OrderZayeatColor
        {
            get
            {
                if (string.IsNullOrEmpty(_orderZayeatColor))
                {
                    _orderZayeatColor = "#4682b4";
                }

                return _orderZayeatColor;
            }
            set
            {
                _orderZayeatColor = value;
            }
        }

        string _orderAmaniVorodColor;
        public string OrderAmaniVorodColor
        {
            get
            {
                if (string.IsNullOrEmpty(_orderAmaniVorodColor))
                {
                    // OrderAmaniVorodColor, OrderAmaniKhorojColor and PishFactorColor all default
                    // to this same value.
                    _orderAmaniVorodColor = "#ffffff";
                }

                return _orderAmaniVorodColor;
            }
            set
            {
                _orderAmaniVorodColor = value;
            }
        }

        string _orderAmaniKhorojColor;
        public string OrderAmaniKhorojColor
        {
            get
            {
                if (string.IsNullOrEmpty(_orderAmaniKhorojColor))
                {
                    _orderAmaniKhorojColor = "#ffffff";
                }

                return _orderAmaniKhorojColor;
            }
            set
            {
                _orderAmaniKhorojColor = value;
            }
        }

        string _pishFactorColor;
        public string PishFactorColor
        {
            get
            {
                if (string.IsNullOrEmpty(_pishFactorColor))
                {
                    _pishFactorColor = "#ffffff";
                }

                return _pishFactorColor;
            }
            set
            {
                _pishFactorColor = value;
            }
        }

        string _relatedTolidColor;
        public string RelatedTolidColor
        {
            get
            {
                if (string.IsNullOrEmpty(_relatedTolidColor))
                {
                    _relatedTolidColor = "#dda0dd";
                }

                return _relatedTolidColor;
            }
            set
            {
                _relatedTolidColor = value;
            }
        }

        string _TasvieNaghdiColor;
        /// <summary>
        /// Same lazy pattern as the other colors; only the default string differs.
        /// </summary>
        public string TasvieNaghdiColor
        {
            get
            {
                if (string.IsNullOrEmpty(_TasvieNaghdiColor))
                {
                    _TasvieNaghdiColor = "#ff0000";
                }

                return _TasvieNaghdiColor;
            }
            set
            {
                _TasvieNaghdiColor = value;
            }
        }

        string _NegativeProductColor;
        public string NegativeProductColor
        {
            get
            {
                if (string.IsNullOrEmpty(_NegativeProductColor))
                {
                    // This default uses uppercase hex digits and the getters never normalize case,
                    // so a case-sensitive comparison with a lowercase form would not match.
                    _NegativeProductColor = "#FE6587";
                }

                return _NegativeProductColor;
            }
            set
            {
                _NegativeProductColor = value;
            }
        }


        string _OrderPointColor;
        public string OrderPointColor
        {
            get
            {
                if (string.IsNullOrEmpty(_OrderPointColor))
                {
                    _OrderPointColor = "#B867FF";
                }

                return _OrderPointColor;
            }
            set
            {
                _OrderPointColor = value;
            }
        }



        /// <summary>
        /// Unlike the colors, FilterFactor has no fallback: it starts as a new instance, but
        /// assigning null leaves it null.
        /// </summary>
        public FilterFactorForReport FilterFactor { get; set; } = new FilterFactorForReport();

        #endregion
    }
}
