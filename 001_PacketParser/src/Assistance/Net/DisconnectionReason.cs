namespace PacketParser.Assistance.Net
{
    /// <summary>
    /// Why <see cref="BaseTcpClientConnection"/> closes its connection.
    /// </summary>
    public enum DisconnectionReason
    {
        PingTimeout,
        ReceiveTimeout,
        ClientShutdown
    }
}
