using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PacketParser.Activation;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces;
using Serilog;

#pragma warning disable 1591
namespace PacketParser.Entities.Department
{
	public class LKInfo : Serializable<LKInfo>, Interfaces.Department.ILkInfo, IHasModified, IHasStatus
	{
		/// <summary>
		/// بسته حسابداری
		/// </summary>
		public AccountingPackage AccountingPackage { get; set; }

		/// <summary>
		/// نوع حسابداری
		/// </summary>
		public ENCode TypeAccounting { get; set; }

		/// <summary>
		/// بسته حضور
		/// </summary>
		public HozoorPackage HozoorType { get; set; }

		public string StrTypeAccounting
		{
			get { return TypeAccounting.GetDisplay(); }
			set
			{

			}
		}

		public long LKSerial { get; set; }

		/// <summary>
		/// کلید خارجی به نوع در حال فروش شرکت
		/// </summary>
		public Guid TafsilGuid { get; set; }

		public string ExpireDateSh
		{
			get
			{
				return Calendar.MiladiToShamsi(ExpireDate);
			}
			set
			{

			}
		}

		public string StartDateSh
		{
			get
			{
				return Calendar.MiladiToShamsi(StartDate);
			}
			set
			{

			}
		}
		public bool Tolid { get; set; }
		public bool BarCode { get; set; }

		/// <summary>
		/// ترازو
		/// </summary>
		public bool Scale { get; set; }

		public bool SpecialAccountingPackage { get; set; }

		public TypeHozor Hozor_Hoghogh { get; set; }

		/// <summary>
		/// بسته ای که کاربر آن را خریده مرتبط با حضور
		/// مثلا حضور 1000 نفری یا حضور 100000 نفری
		/// </summary>
		public string StrHozor_Hoghogh
		{
			get { return Hozor_Hoghogh.GetDisplay(); }
			set
			{

			}
		}

		public string URLTamdid
		{
			get
			{
				return "http://activation.example/active.aspx?LK=" + LKSerial.ToString();
			}
		}

		public Customer Customer_CLS { get; set; }

		/// <summary>
		/// تعداد ترازوی مجاز بر اساس بسته خریداری شده
		/// </summary>
		public Int16 ScaleCount { get; set; }

		/// <summary>
		/// حداکثر تعداد فعال سازی در روز بر اساس لیسانس خریده شده
		/// </summary>
		public Int16 MaxActivationDays { get; set; }

		public Int16 Net_Accounting { get; set; }
		public Int16 Net_Hozor { get; set; }
		public Int16 Net_Scales { get; set; }

		public bool CallerID { get; set; }
		/// <summary>
		/// قیمت تمدید و خرید جدید در بازه یکساله
		/// با احتساب تخفیف و بدون مالیات
		/// </summary>
		[Obsolete("", true)]
		public decimal TamdidPrice_Total_1year_Net { get; set; }

		/// <summary>
		/// قیمت تمدید و خرید جدید در بازه 5 ساله
		/// با احتساب تخفیف و بدون مالیات
		/// </summary>
		public decimal TamdidPrice_Total_5year_Net { get; set; }

		/// <summary>
		/// قیمت تمدید و خرید جدید در بازه 10 ساله
		/// با احتساب تخفیف و بدون مالیات
		/// </summary>
		public decimal TamdidPrice_Total_10year_Net { get; set; }

		/// <summary>
		/// تاریخ غیرفعال شدن کد فعالسازی
		/// </summary>
		public DateTime? DisableActivationCodeDate { get; set; }

		public LkInfoMeta MetaData { get; set; }

		/// <summary>
		/// این تابع برای تولید توضیحات تلگرام می باشد
		/// </summary>
		/// <returns></returns>
		public string DescriptionForTelegram()
		{
			string str = "";
			try
			{
				switch (this.TypeAccounting)
				{
					case ENCode.ForoshgahiSade:
						str += "💰حسابداری ساده";
						break;
					case ENCode.ForoshgahiMotavaset:
						str += "💰حسابدرای متوسط";

						break;
					case ENCode.ForoshgahiPishrafteh:
						str += "💰حسابدرای پیشرفته";
						break;
					case ENCode.Jame:
						str += "💰حسابداری جامع";
						break;
				}
				if (str.Length > 0)
				{
					str += "-";
				}
				switch (this.Hozor_Hoghogh)
				{
					case TypeHozor.Level1:
						str += "🕰حضور سطح1";
						break;
					case TypeHozor.Level2:
						str += "🕰حضور سطح2";
						break;
					case TypeHozor.Level3:
						str += "🕰حضور سطح3";
						break;
					case TypeHozor.Level4:
						str += "🕰حضور سطح4";
						break;
					case TypeHozor.Level5:
						str += "🕰حضور سطح5";
						break;
				}
				if (Scale) str += "-⚖\uFE0Fترازو";
				if (BarCode) str += "-💳بارکد";
				if (Tolid) str += "-🏭تولید";
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
			return str;
		}

		/// <summary>
		/// روزهای باقیمانده از تاریخ انقضاء
		/// </summary>
		public int RemainingDays
		{
			get
			{
				return Calendar.RemainingDays(ExpireDate);
			}
		}

		/// <summary>
		/// روزهای گذشته ازتاریخ انقضاء
		/// </summary>
		public int UsedDays
		{
			get
			{
				return Calendar.UsedDays(ExpireDate);
			}
		}

		#region ILkInfo

		public DateTime? FailedDate { get; set; }
		public bool IsFailed { get { return string.IsNullOrEmpty(FailedDescription) == false; } }

		#endregion
		#region IPacketable
		public DateTime Modified { get; set; }
		#endregion
		#region IHasStatus

		public bool Status => true;
		#endregion

		public override string ToString()
		{
			string txt = "";
			if (this.TypeAccounting != ENCode.Undefined)
			{
				txt = txt + this.TypeAccounting.GetDisplay() + "-";
			}
			if (this.Scale) txt += "ترازو-";
			if (BarCode) txt += "بارکد -";
			if (Tolid) txt += "تولید -";
			if (this.Hozor_Hoghogh != TypeHozor.Undefined)
				txt += this.Hozor_Hoghogh.GetDisplay();

			return this.LKSerial.ToString() + Customer_CLS.FullName + " انقضاء " + ExpireDateSh + txt;
		}

		public DateTime ExpireDate { get; set; }
		public DateTime StartDate { get; set; }
		public string Description { get; set; }
		public string FailedDescription { get; set; }

		public LKInfo()
		{
			ExpireDate = DateTime.Now;
			StartDate = DateTime.Now;
			Description = "";
			FailedDescription = "";
		}
	}

}
