/*
 * Carries one ConnectionState value; unlike the other args types here, it derives from no base
 * class.
 */
namespace PacketParser.EventArgs
{
    public class BufferStateChangedEventArgs
    {
        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public ConnectionState Status { get; set; }
    }
}
