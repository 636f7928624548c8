using PacketParser.Scale.EventArguments;
using System;
using System.Threading.Tasks;

namespace PacketParser.Scale;

/// <summary>
/// رابط اتصال ترازوها
/// </summary>
public interface IScaleConnection : IConnection, IDisposable
{
    /// <summary>
    /// زمانی که اطلاعاتی دریافت گردیده
    /// </summary>
    event Func<object, ReadEventArgs, Task> Received;

    event Func<object, DisconnectEventArgs, Task> Disconnected;

    /// <summary>
    /// وضعیت اتصال
    /// </summary>
    ConnectionStatus Status { get; }
}
