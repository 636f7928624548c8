/*
 * Groups the settings of four payment gateways, each starting as a new default object. Each
 * gateway has a long-named property and a short alias whose getter and setter use that same
 * property, so assigning either one replaces the same object.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.Settings.PayOnline
{
    /// <summary>
    /// تنظیمات درگاه پرداخت آنلاین
    /// </summary>
    public class PayOnlineGlobalSettings
    {
        public Mellat MellatPayOnline { get; set; } = new();
        public Mellat MellatPO
        {
            get =>
                MellatPayOnline;
            set =>
                MellatPayOnline = value;
        }

        public Melli MelliPayOnline { get; set; } = new();
        public Melli MelliPO
        {
            get =>
                MelliPayOnline;
            set =>
                MelliPayOnline = value;
        }

        public ZarinPal ZarinpalPayOnline { get; set; } = new();
        public ZarinPal ZPO
        {
            get =>
                ZarinpalPayOnline;
            set =>
                ZarinpalPayOnline = value;
        }

        public SamanKish SamanKishPayOnline { get; set; } = new();
        public SamanKish SkPO
        {
            get =>
                SamanKishPayOnline;
            set =>
                SamanKishPayOnline = value;
        }

        /// <summary>
        /// True when at least one gateway has a GuidBank other than Guid.Empty, with a null gateway
        /// counted as empty. It does not call IsValid, so a Mellat entry with a GuidBank but
        /// Terminal 0 makes this true while its own IsValid is false.
        /// </summary>
        public bool HasBank
        {
            get
            {
                try
                {
                    return (MellatPayOnline?.GuidBank ?? Guid.Empty) != Guid.Empty
                        || (MelliPayOnline?.GuidBank ?? Guid.Empty) != Guid.Empty
                        || (ZarinpalPayOnline?.GuidBank ?? Guid.Empty) != Guid.Empty
                        || (SamanKishPayOnline?.GuidBank ?? Guid.Empty) != Guid.Empty;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return false;
                }
            }
        }
    }
}
