using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PacketParser.Settings.Accounting
{
    public class TaxServiceSettings : Serializable<TaxServiceSettings>
    {
        private List<string> _taxUrlList = new ();

        /// <summary>
        /// وضعیت فعال یا غیر فعال بودن سیستم ارتباط با سامانه مالیاتی
        /// </summary>
        [DefaultValue(false)]
        public bool TaxServiceEnable { get; set; }

        /// <summary>
        /// نوع صورتحساب ارسالی به سامانه مالیاتی
        /// </summary>
        [DefaultValue(EnTaxBillType.Disable)]
        public EnTaxBillType TaxBillType { get; set; }

        /// <summary>
        /// لیست پیش فرض آدرس های سرور برای سامانه مودیان و محیط آزمایشی
        /// </summary>
        public List<string> DefaultUrls
        {
            get
            {
                if (_taxUrlList is null || !_taxUrlList.Any())
                {
                    _taxUrlList = new List<string>()
                    {
                        "https://tp.tax.gov.ir/req/api/",
                        "https://sandboxrc.tax.gov.ir/req/api/"
                    };
                }
                return _taxUrlList;
            }
            set => _taxUrlList = value;            
        }

        /// <summary>
        /// آدرس انتخاب شده برای دسترسی به سامانه مالیاتی
        /// </summary>
        public string URL { get; set; } = "";
        /// <summary>
        /// شناسه ملی مودی/کد واحد تجاری/شماره کارت بازرگانی
        /// </summary>
        public string ClientId { get; set; } = "";
        /// <summary>
        /// نوع توکن امضای دیجیتال
        /// </summary>
        [DefaultValue(EnTaxTokenType.SoftwareToken)]
        public EnTaxTokenType TokenType { get; set; } = EnTaxTokenType.SoftwareToken;
        /// <summary>
        /// داده های تنظیمات توکن کد عمومی
        /// </summary>
        public string PublicKey { get; set; } = "";
        /// <summary>
        /// داده های تنظیمات توکن کد خصوصی
        /// </summary>
        public string PrivateKey { get; set; } = "";        
    }
}
