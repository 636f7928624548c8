using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Mapping;
public interface IItemAsyncMapper<TSource, TDestination>
    where TSource : class
    where TDestination : class
{
    /// <param name="contextGuid">
    /// شماره گوید مربوط به منطقه ای که میگردد و عملیات تغیییر در آن صورت میگیرد
    /// </param>
    Task<TDestination> MapAsync(string contextGuid, TSource source, TDestination destination = null, string tranName = "", CancellationToken token = default);
    /// <param name="contextGuid">
    ///  شماره گوید مربوط به منطقه ای که میگردد و عملیات تغیییر در آن صورت میگیرد
    /// </param>
    Task<List<TDestination>> MapListAsync(string contextGuid, IEnumerable<TSource> source, List<TDestination> destination = null, string tranName = "", CancellationToken token = default);
}
