/*
 * Event argument naming which EnSystem raised it; the value is set only through the constructor.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.EventArgs.Sanad
{
    public class DisposedEventArgs : System.EventArgs
    {
        public EnSystem System { get; private set; }

        public DisposedEventArgs(EnSystem system)
        {
            System = system;
        }
    }
}
