/*
 * Minimum = 0 is the default; Maximum is 1 and Average is 2.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
   public enum ENMoadel
    {
        Minimum=0,
        Maximum=1,
        Average=2
    }
}
