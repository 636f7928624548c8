using System; using System.Collections.Generic;

namespace PacketParser.Mapping { public interface IManualMapper : IDisposable { TDestination Map<TSource, TDestination>(TSource source, TDestination destination); TDestination Map<TDestination>(object source); TDestination Map<TSource, TDestination>(TSource source); } }
