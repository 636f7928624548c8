/*
 * Short-backed event codes 0 to 7 with PersianName labels; NewCall at 0 is the default. Related
 * names are not numbered together: MemberQueueStart is 5 while MemberQueueEnd is 2, and
 * BridgeAgentStart is 7 while BridgeAgentEnd is 4.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnCallCenterEventType : short
    {
        //صدا زدن
        [PersianName("در حال")] NewCall = 0,
        [PersianName("یکپارچه")] CallFinilized = 1,
        [PersianName("صیادی")] MemberQueueEnd = 2,
        [PersianName("صیادی")] BridgeAgentFail = 3,
        [PersianName("صیادی")] BridgeAgentEnd = 4,
        [PersianName("صیادی")] MemberQueueStart = 5,
        [PersianName("صیادی")] MemberCount = 6,
        [PersianName("صیادی")] BridgeAgentStart = 7
    }
}
