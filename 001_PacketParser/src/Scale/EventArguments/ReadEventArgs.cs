/*
 * Carries the text read from a connection as event data.
 */
using System;

namespace PacketParser.Scale.EventArguments
{
    public class ReadEventArgs : System.EventArgs
    {
        public string Data { get; set; }
        public ReadEventArgs()
        {
        }
    }
}
