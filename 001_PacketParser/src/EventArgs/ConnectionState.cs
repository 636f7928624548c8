using PersianNameAttribute;

namespace PacketParser.EventArgs;


/// <summary>
/// Defines the various states of a connection.
/// </summary>
public enum ConnectionState
{
    /// <summary>
    /// The connection is in the process of being established. This state indicates that the
    /// connection is actively trying to connect but has not yet secured the connection.
    /// </summary>
    [PersianName("در حال اتصال")]
    Connecting,

    /// <summary>
    /// The connection has successfully been established. In this state, data can be transmitted
    /// and received over the connection as intended.
    /// </summary>
    [PersianName("متصل")]
    Connected,

    /// <summary>
    /// The connection is attempting to re-establish a connection after it has been lost or closed.
    /// This state is a response to a disconnection and indicates a recovery process is underway.
    /// </summary>
    [PersianName("اتصال مجدد")]
    Reconnecting,

    /// <summary>
    /// The connection is not currently established. This state can occur after a planned disconnection
    /// or as a result of an unexpected connection loss.
    /// </summary>
    [PersianName("عدم اتصال")]
    Disconnected,

    /// <summary>
    /// The connection has been terminated and its resources released. This state is reached when a
    /// connection is explicitly closed and disposed of, preventing any further operations on it.
    /// </summary>
    [PersianName("از بین رفته")]
    Disposed
}
