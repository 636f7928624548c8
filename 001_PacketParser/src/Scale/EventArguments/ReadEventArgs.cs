using System;

namespace PacketParser.Scale.EventArguments
{
    public class ReadEventArgs : EventArgs
    {
        public string Data { get; set; }
        public ReadEventArgs()
        {
        }
    }
}
