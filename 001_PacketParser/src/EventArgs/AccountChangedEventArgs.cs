/*
 * Event args holding the Guid of the Tafsil record concerned, used by the Tafsil and CusCompact
 * hubs.
 */
namespace PacketParser.EventArgs
{
    using System;

    public class AccountChangedEventArgs : System.EventArgs
    {
        public Guid TafsilGuid { get; set; }
    }
}
