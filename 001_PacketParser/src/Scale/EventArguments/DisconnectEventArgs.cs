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
    }
}
