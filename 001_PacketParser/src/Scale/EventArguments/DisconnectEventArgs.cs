/*
 * Carries why a scale connection ended and which scale it was.
 */
namespace PacketParser.Scale.EventArguments
{
    public class DisconnectEventArgs
    {
        public string Reason { get; private set; }
        public MicroScaleInfo ScaleInfo { get; private set; }

        public DisconnectEventArgs(string reason, MicroScaleInfo scale)
        {
            this.Reason = reason;
            this.ScaleInfo = scale;
        }

        /// <summary>
        /// For a connection known only by its address (BaseTcpClientConnection).
        /// </summary>
        public DisconnectEventArgs(string reason, string ip, int port) : this(reason, new MicroScaleInfo { Ip = ip, Port = port })
        {
        }
    }
}
