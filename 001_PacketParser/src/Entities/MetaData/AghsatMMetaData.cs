/*
 * Serializable metadata holding a list of SentSmsLog entries for an AghsatM record.
 */
using PacketParser.Entities.Sms;
using System;
using System.Collections.Generic;

namespace PacketParser.Entities.MetaData
{
    public class AghsatMMetaData : Serializable<AghsatMMetaData>
    {
        public List<SentSmsLog> SmsLogs { get; set; }
    }
}
