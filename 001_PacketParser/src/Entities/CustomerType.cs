/*
 * Customer kinds stored as a short: Unknown is 0, then 1 to 3.
 */
namespace PacketParser.Entities;

public enum CustomerType: short
{
        Unknown =0,
        Haghighi =1,
        Hoghooghi_NoDovlati=2,
        Hoghooghi_Dovlati=3
}
