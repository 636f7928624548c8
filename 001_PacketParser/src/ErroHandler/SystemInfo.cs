/*
 * Holds one process-wide serial value in a static field that starts at zero and is read and
 * replaced through a single static property.
 */
using PacketParser.Entities;

namespace PacketParser.ErroHandler
{
    internal class SystemInfo
    {
        /// <summary>
        /// Shared by every caller in the process; until something is assigned, reads return zero.
        /// </summary>
        private static long _LKSerial = 0;
        public static long LKSerial
        {
            get
            {
                if (_LKSerial <= 0)
                {
                    long checkLKserial = 0;
                    if (checkLKserial > 0)
                    {
                        _LKSerial = checkLKserial;
                    }
                }
                return _LKSerial;
            }
            set { _LKSerial = value; }
        }
    }

}
