using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Scale;
/// <summary>
/// واسط اتصال
/// </summary>
public interface IConnection
{
    /// <summary>
    /// ارسال نوشتار
    /// </summary>
    /// <param name="data">نوشتار</param>
    Task SendAsync(string data, CancellationToken token = default);
}
