/*
 * Wraps an AutoMapper Mapper built from the supplied configuration and forwards every Map overload
 * to it; Dispose releases the mapper.
 */
using System;
using System.Xml.Serialization;
using AutoMapper;
using Newtonsoft.Json;

namespace PacketParser.Mapping
{
    public class ManualMapper : IManualMapper, IDisposable
    {
        private Mapper _mapper;

        public ManualMapper(MapperConfiguration config)
        {
            _mapper = new Mapper(config);
        }

        /// <summary>
        /// Left out of XML and JSON serialization. Dispose sets it once, so later Dispose calls
        /// return early.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }

        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            IsDisposed = true;
            // From here on _mapper is null, so the Map methods must not be called on a disposed
            // instance.
            _mapper = null;
        }

        public TDestination Map<TSource, TDestination>(TSource source, TDestination destination)
        {
            return _mapper.Map(source, destination);
        }

        public TDestination Map<TDestination>(object source)
        {
            return _mapper.Map<TDestination>(source);
        }

        /// <summary>
        /// TSource is not passed on; the mapping goes through the untyped overload.
        /// </summary>
        public TDestination Map<TSource, TDestination>(TSource source)
        {
            return _mapper.Map<TDestination>(source);
        }
    }
}
