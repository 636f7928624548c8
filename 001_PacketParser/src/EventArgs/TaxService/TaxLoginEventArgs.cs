/*
 * Holds a tax-service login token, its expiry value and a message.
 */
using System;

namespace PacketParser.EventArgs.TaxService
{
    public class TaxLoginEventArgs
    {
        public string Token { get; set; }
        public long TimeOutExpire { get; set; }
        public string Message { get; set; }
    }
}
