using System.Net;
using System.Threading.Tasks;
using PacketParser.Scale.Entities;

namespace PacketParser.Scale;

/// <summary>
/// تشخیص دهنده آی پی
/// </summary>
public interface IScaleResolver
{
    /// <summary>
    /// یافتن آی دی ترازو با استفاده از آی پی آن
    /// </summary>
    /// <param name="remoteAddress">آی پی</param>
    /// <returns>اندیس مدل ترازو و شماره آن</returns>
    Task<ScaleResolutionResult> ResolveIp(IPAddress remoteAddress);
}
