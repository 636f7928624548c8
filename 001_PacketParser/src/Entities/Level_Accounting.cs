/*
 * Declares int levels. ActivationFailed = 5000 lies numerically between ForoshgahiPishrafteh =
 * 3000 and Jame = 10000.
 */
namespace PacketParser.Entities
{
    public enum Level_Accounting:int
    {
        none = 0,

        LkIsDissconnected = 1,

        Activating = 2,
        ForoshgahiSade = 1000,

        ForoshgahiMotavaset = 2000,

        ForoshgahiPishrafteh = 3000,

        Jame = 10000,

        ActivationFailed = 5000,
    }
}
