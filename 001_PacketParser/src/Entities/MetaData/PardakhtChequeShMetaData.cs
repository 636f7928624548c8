/*
 * Serializable metadata holding a cheque type and a list of SentSmsLog entries for a
 * PardakhtChequeSh record.
 */
using PacketParser.Entities.Sms;
using System;
using System.Collections.Generic;

namespace PacketParser.Entities.MetaData
{
    public class PardakhtChequeShMetaData : Serializable<PardakhtChequeShMetaData>
    {
        public List<SentSmsLog> SmsLogs { get; set; }
        public EnChequeType ChequeType {get;set;}
    }
}
