/*
 * Holds the SMS options of the accounting settings: per-document pattern and status pairs, on/off
 * flags for automatic sends, and editable message templates. Each template property falls back to
 * built-in text whenever its field is null or empty, and stores that text in the field. A template
 * can therefore be changed but a read never returns it empty. The templates hold bracketed
 * placeholder tokens and \r\n line breaks, and nothing in this class substitutes them. The
 * periodic manager report adds a target mobile, a send hour and minute, and a period held at 30 or
 * more.
 */
using System;
using System.ComponentModel;
using PacketParser.Entities;

namespace PacketParser.Settings.Accounting
{
    public class PayamakSettings
    {
        //----Sell-----------------------------------
        public string SellManagerPattern { get; set; }
        /// <summary>
        /// Sell, BackSell, PishFactor, Daryaft and Pardakht each have a pattern string and a
        /// PayamakSendStatus, once for the manager and once for the account side.
        /// </summary>
        public PayamakSendStatus SellManagerStatus { get; set; }
        public string SellAccountPattern { get; set; }
        public PayamakSendStatus SellAccountStatus { get; set; }
        //----BackSell-----------------------------------
        public string BackSellManagerPattern { get; set; }
        public PayamakSendStatus BackSellManagerStatus { get; set; }
        public string BackSellAccountPattern { get; set; }
        public PayamakSendStatus BackSellAccountStatus { get; set; }
        //----PrishFactor-----------------------------------
        public string PishFactorManagerPattern { get; set; }
        public PayamakSendStatus PishFactorManagerStatus { get; set; }
        public string PishFactorAccountPattern { get; set; }
        public PayamakSendStatus PishFactorAccountStatus { get; set; }
        //----Daryaft-----------------------------------
        public string DaryaftManagerPattern { get; set; }
        public PayamakSendStatus DaryaftManagerStatus { get; set; }
        public string DaryaftAccountPattern { get; set; }
        public PayamakSendStatus DaryaftAccountStatus { get; set; }

        //----Pardakht-----------------------------------
        public string PardakhtManagerPattern { get; set; }
        public PayamakSendStatus PardakhtManagerStatus { get; set; }
        public string PardakhtAccountPattern { get; set; }
        public PayamakSendStatus PardakhtAccountStatus { get; set; }

        /// <summary>
        /// Status for lottery messages; unlike the groups above, it has no pattern string.
        /// </summary>
        public PayamakSendStatus LotteryStatus { get; set; }
        //---Send After Sell------------------------------------------
        [DefaultValue(false)]
        public bool SendAfterSell_Insert { get; set; }
        /// <summary>
        /// Insert and Update have separate switches, both off by default.
        /// </summary>
        [DefaultValue(false)]
        public bool SendAfterSell_Update { get; set; }
        //----Send After Sell-----------------------------------
        private string _sellMessage = null;
        /// <summary>
        /// A read of a null or empty value returns the built-in template and keeps it. Assigning ""
        /// therefore restores the default on the next read rather than clearing the text.
        /// </summary>
        public string SellMessage
        {
            get
            {
                if (string.IsNullOrEmpty(_sellMessage))
                {
                    _sellMessage = "🌹فروش پایان کار نیست، بلکه آغاز یک تعهد است\r\n[نام مشتری]\r\n.فاکتور فروش شما ثبت شد\r\nمبلغ:\r\n[جمع اقلام]\r\nمانده حساب فعلی شما:\r\n[حساب فعلی]\r\nبا تشکر\r\n[عنوان فروشگاه]\r\n☎️ [تلفن فروشگاه]";
                }
                return _sellMessage;
            }
            set
            {
                _sellMessage = value;
            }
        }
        private string _sellMessageMotafareghe = null;
        /// <summary>
        /// Its default text carries fewer bracketed placeholders than SellMessage's, and the same
        /// null-or-empty fallback applies.
        /// </summary>
        public string SellMessage_Motafareghe
        {
            get
            {
                if (string.IsNullOrEmpty(_sellMessageMotafareghe))
                {
                    _sellMessageMotafareghe = "🌹فروش پایان کار نیست، بلکه آغاز یک تعهد است\r\nمشتری گرامی\r\n.فاکتور فروش شما ثبت شد\r\nمبلغ فاکتور:\r\n[جمع اقلام]\r\nبا تشکر\r\n[عنوان فروشگاه]\r\n☎️ [تلفن فروشگاه]";
                }
                return _sellMessageMotafareghe;
            }
            set
            {
                _sellMessageMotafareghe = value;
            }
        }
        //----Send Check-----------------------------------
        public int Account_ID { get; set; }
        /// <summary>
        /// SendCheckM and SendCheckSH each switch one check reminder on or off; CheckM_Message and
        /// CheckSH_Message sit beside them as templates.
        /// </summary>
        [DefaultValue(false)]
        public bool SendCheckM { get; set; }
        private string _checkMMessage = null;
        /// <summary>
        /// Falls back to its built-in reminder text on a null or empty value, like the other
        /// templates.
        /// </summary>
        public string CheckM_Message
        {
            get
            {
                if (string.IsNullOrEmpty(_checkMMessage))
                {
                    _checkMMessage = "[نام طرف حساب]\r\nبا سلام\r\nیادآوری سررسید([تاریخ چک]) چک\r\n[شماره چک]\r\nمبلغ:\r\n[مبلغ چک]\r\nبا تشکر🌹\r\n[عنوان فروشگاه]\r\n☎️ [تلفن فروشگاه]";
                }
                return _checkMMessage;
            }
            set
            {
                _checkMMessage = value;
            }
        }
        [DefaultValue(false)]
        public bool SendCheckSH { get; set; }
        private string _checkShMessage = null;
        public string CheckSH_Message
        {
            get
            {
                if (string.IsNullOrEmpty(_checkShMessage))
                {
                    _checkShMessage = "یادآوری جهت پرداخت چک\r\nطرف حساب:\r\n[نام گیرنده]\r\nسریال چک:\r\n[شماره چک]\r\nسررسید:\r\n[تاریخ چک]\r\nمبلغ:\r\n[مبلغ چک]\r\nموجودی فعلی بانک:\r\n[موجودی بانک]";
                }
                return _checkShMessage;
            }
            set
            {
                _checkShMessage = value;
            }
        }
        //----Send GN-----------------------------------
        [DefaultValue(false)]
        public bool SendGN { get; set; }
        private string _gnMessage = null;
        /// <summary>
        /// Template beside the SendGN flag, with the same fallback to built-in text.
        /// </summary>
        public string GN_Message
        {
            get
            {
                if (string.IsNullOrEmpty(_gnMessage))
                {
                    _gnMessage = "مشترک گرامی؛\r\n[طرف حساب]\r\nتاریخ اتمام گارانتی محصول شما:\r\n[تاریخ اتمام گارانتی]\r\n.می باشد\r\n[عنوان فروشگاه]\r\n☎️ [تلفن فروشگاه]";
                }
                return _gnMessage;
            }
            set
            {
                _gnMessage = value;
            }
        }
        [DefaultValue(false)]
        public bool CheckAghsat_Auto { get; set; }
        /// <summary>
        /// Day count beside CheckAghsat_Auto; it starts at 3 on a new instance.
        /// </summary>
        [DefaultValue(3)]
        public int CheckAghsat_DaysAutoCount { get; set; } = 3;
        [DefaultValue(false)]
        public bool SendGhestM_Moavagh { get; set; }

        [DefaultValue(false)]
        public bool SendGhestM { get; set; }
        private string _ghestM_Message = null;
        /// <summary>
        /// Same null-or-empty fallback rule as the other templates.
        /// </summary>
        public string GhestM_Message
        {
            get
            {
                if (string.IsNullOrEmpty(_ghestM_Message))
                {
                    _ghestM_Message = "[نام طرف حساب]\r\nیادآوری قسط\r\nسررسید:\r\n[تاریخ قسط])\r\nمبلغ:\r\n[مبلغ قسط]\r\nخوش حسابی شما مزید امتنان است.🌹\r\n[عنوان فروشگاه]\r\n☎️ [تلفن فروشگاه]";
                }
                return _ghestM_Message;
            }
            set
            {
                _ghestM_Message = value;
            }
        }
        /// <summary>
        /// Unlike the templates around it, this is a plain auto-property, so it can stay null or
        /// empty.
        /// </summary>
        public string GhestM_PayamakMoavagh { get; set; }

        [DefaultValue(false)]
        public bool SendGhestSH { get; set; }
        string ghestSH_Message = null;
        /// <summary>
        /// Same fallback rule; its default is the shortest template here, three lines long.
        /// </summary>
        public string GhestSH_Message
        {
            get
            {
                if (string.IsNullOrEmpty(ghestSH_Message))
                {
                    ghestSH_Message = "سررسید قسط پرداختنی:[تاریخ قسط]\r\n[گیرنده]\r\nمبلغ: [مبلغ قسط]";
                }
                return ghestSH_Message;
            }
            set
            {
                ghestSH_Message = value;
            }
        }

        [DefaultValue(false)]
        public bool SendPayamak_Manage { get; set; }

        private string _payamak_Manage_Message = null;
        /// <summary>
        /// Template for the periodic manager report, with the same fallback rule as the other
        /// templates.
        /// </summary>
        public string Payamak_Manage_Message
        {
            get
            {
                if (string.IsNullOrEmpty(_payamak_Manage_Message))
                {
                    _payamak_Manage_Message = "[تاریخ روز]\r\n[زمان ارسال]\r\nجمع فروش:\r\n[جمع فروش]\r\nدریافت حواله:\r\n[جمع دریافتی بانک]\r\nدریافت چک([تعداد چک های دریافتی]):\r\n[جمع چک های دریافتی]\r\nدریافت نقدی\r\n:[جمع دریافتی نقدی]";
                }
                return _payamak_Manage_Message;
            }
            set
            {
                _payamak_Manage_Message = value;
            }
        }

        /// <summary>
        /// Mobile number for the manager report; no format check is done here.
        /// </summary>
        public string Payamak_Manage_Mobile { get; set; }
        [DefaultValue(false)]
        public bool Payamak_Manage_SendHour { get; set; }
        /// <summary>
        /// The hour starts at 12 and Payamak_Manage_Min at 0, so an unset time reads as 12:00.
        /// </summary>
        [DefaultValue(12)]
        public int Payamak_Manage_Hour { get; set; } = 12;

        public int Payamak_Manage_Min { get; set; }

        private int _payamakManageDore = 0;
        /// <summary>
        /// Any value under 30, including the initial 0 or a negative number, reads as 30 and is
        /// stored as such. Example: set 10 and it reads 30; set 45 and it reads 45.
        /// </summary>
        public int Payamak_Manage_Dore
        {
            get
            {
                if (_payamakManageDore < 30)
                {
                    _payamakManageDore = 30;
                }
                return _payamakManageDore;
            }
            set
            {
                _payamakManageDore = value;
            }
        }

        [DefaultValue(false)]
        public bool RunAfterInitializeProgram { get; set; }
        [DefaultValue(false)]
        public bool SendAfterReception_Insert { get; set; }
        [DefaultValue(false)]
        public bool SendAfterReception_Update { get; set; }
        private string _receptionMessage = null;
        /// <summary>
        /// Same fallback rule. Its default text matches PardakhtMessage's line for line except for
        /// one line.
        /// </summary>
        public string ReceptionMessage
        {
            get
            {
                if (string.IsNullOrEmpty(_receptionMessage))
                {
                    _receptionMessage = "[نام مشتری]\r\nمبلغ:\r\n[جمع اقلام]\r\nاز شما دریافت شد\r\nمانده فعلی حساب شما:\r\n[حساب فعلی]\r\nبا تشکر\r\n[عنوان فروشگاه]\r\n☎️ [تلفن فروشگاه]";
                }
                return _receptionMessage;
            }
            set
            {
                _receptionMessage = value;
            }
        }
        /// <summary>
        /// One of the few flags here that is on by default.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowForm { get; set; } = true;
        public Guid Payamak_SelectionCust_ID { get; set; }

        string _pardakhtMessage = null;
        public string PardakhtMessage
        {
            get
            {
                if (string.IsNullOrEmpty(_pardakhtMessage))
                {
                    _pardakhtMessage = "[نام مشتری]\r\nمبلغ:\r\n[جمع اقلام]\r\nبه شما پرداخت شد\r\nمانده فعلی حساب شما:\r\n[حساب فعلی]\r\nبا تشکر\r\n[عنوان فروشگاه]\r\n☎️ [تلفن فروشگاه]";
                }
                return _pardakhtMessage;
            }
            set
            {
                _pardakhtMessage = value;
            }
        }
        /// <summary>
        /// Insert and Update switches for sends after a pardakht, both off by default;
        /// PardakhtMessage sits just above them.
        /// </summary>
        [DefaultValue(false)]
        public bool SendAfterPardakht_Insert { get; set; }
        [DefaultValue(false)]
        public bool SendAfterPardakht_Update { get; set; }
    }
}
