using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Scale.Services;
public interface IScaleManager
{
    Task Start(CancellationToken token);
    /// <summary>
    /// شروع فرآیند دریافت فاکتور
    /// </summary>
    void Force2ReadReceipt();

    /// <summary>
    /// حافظه هارا به ترازو ارسال کن
    /// </summary>
    void Force2WriteMemories();
}
