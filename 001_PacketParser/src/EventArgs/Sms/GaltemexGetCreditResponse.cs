/*
 * Holds an SMS credit value as text together with the service's response result.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.EventArgs.Sms
{
    public class GaltemexGetCreditResponse
    {
        public string Credit { get; set; }
        public ResponseResult Message { get; set; }
    }
}
