using System;

namespace PacketParser.Scale.EventArguments
{
    public class PacketEventArgs : EventArgs
    {
        public string MessageBody { get; set; }
        public PacketEventArgs()
        {
        }
    }
}
