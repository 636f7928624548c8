/*
 * Lists the cheque kinds as short values 0 to 2: traditional, integrated and Sayadi. Traditional
 * is the zero default.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnChequeType : short
    {
        [PersianName("سنتی")]
        Traditional = 0,

        [PersianName("یکپارچه")]
        Integrated = 1,

        [PersianName("صیادی")]
        Sayadi = 2,

      
    }
}
