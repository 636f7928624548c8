/*
 * Holds one fixed customer identifier, parsed into an instance field each time a CustomerDefault
 * is constructed.
 */
using System;

namespace PacketParser.DefaultsCoding
{
    public class CustomerDefault
    {
        /// <summary>
        /// f03420e3-c24f-4ae6-b835-ee23f718f5e0
        /// </summary>
        public Guid SysCusMotafareghe = Guid.Parse("f03420e3-c24f-4ae6-b835-ee23f718f5e0");

    }
}
