/*
 * Serializable metadata holding a cheque type and a list of SentSmsLog entries for a received
 * cheque.
 */
using PacketParser.Entities.Sms;
using System;
using System.Collections.Generic;

namespace PacketParser.Entities.MetaData
{
    public class ReceptionChequeMetaData : Serializable<ReceptionChequeMetaData>
    {
        public List<SentSmsLog> SmsLogs { get; set; }
        public EnChequeType ChequeType { get; set; }
    }
}
