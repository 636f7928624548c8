/*
 * Holds one account's instalment count and totals. The Display attributes give each property its
 * Persian label for generated UI, and the class has no logic of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PacketParser.BusinessLayer.Models
{
    public class SanadGhestViewModel
    {
		[Display(Name = "شناسه طرف حساب")]
		public Guid TafsilGuid { get; set; }

		[Display(Name = "کد حساب")]
		public long TafsilCode { get; set; }

		[Display(Name = "نام حساب")]
		public string TafsilName { get; set; }

		[Display(Name = "تعداد اقساط")]
		public int AghsatCount { get; set; }

		[Display(Name = "مجموع اقساط")]
		public decimal TotalAghsatSum { get; set; }

		[Display(Name = "مجموع بدهکار اقساط ثبت شده")]
		public decimal SanadDebitSum { get; set; }

		[Display(Name = "مجموع بستانکار اقساط ثبت شده")]
		public decimal SanadCreditSum { get; set; }
	}
}
