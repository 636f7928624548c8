/*
 * Records one sent SMS: send date, message text, outbox id and mobile number stored as a long.
 */
using System;

using Serilog;

namespace PacketParser.Entities.Sms
{
	public class SentSmsLog
	{
		public DateTime SendDate { get; set; }
		public string SmsMessage { get; set; }
		public int SmsOutBoxId { get; set; }
		public long SmsMobileNumber { get; set; }
	}
}
