/*
 * Short-backed call states 0 to 7 with PersianName labels and no gaps in the numbering. Pending at
 * 0 is the default value, and Error at 7 is the highest.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnCallCenterCallStatus : short
    {

        //صدا زدن
        [PersianName("در حال")] Pending = 0,
        [PersianName("یکپارچه")] Completed = 1,
        [PersianName("صیادی")] Canceled = 2,
        [PersianName("صیادی")] Queuee = 3,
        [PersianName("صیادی")] AgentAssigned = 4,
        [PersianName("صیادی")] Bussy = 5,
        [PersianName("صیادی")] Reject = 6,
        [PersianName("صیادی")] Error = 7
    }
}
