using System.Threading;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Mapping;
public interface IItemMapper<TSource, TDestination>
      where TSource : class
      where TDestination : class
{
    /// <param name="contextGuid">
    /// شماره گوید مربوط به منطقه ای که میگردد و عملیات تغیییر در آن صورت میگیرد
    /// </param>
    TDestination Map(string contextGuid, TSource source, TDestination destination = null, string tranName = "", CancellationToken token = default);
}
