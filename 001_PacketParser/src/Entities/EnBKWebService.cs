/*
 * Short-backed flag where None is 0, the default, and Yes is 1.
 */
namespace PacketParser.Entities
{

    //#EnBackUpWebService
    public enum EnBKWebService : short
    {
        None = 0,
        Yes = 1
    }
}
