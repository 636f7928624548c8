/*
 * Wraps a single value so it can pass through the asynchronous item-mapper interface: MapAsync
 * copies Value from a source container into a destination container, and MapListAsync applies it
 * item by item, appending the results to a list.
 */
namespace PacketParser.Mapping
{
    using PacketParser.Entities;

    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public class MapperItemContainer<T> : IItemAsyncMapper<MapperItemContainer<T>, MapperItemContainer<T>>
    {
        public T Value { get; set; }

        public MapperItemContainer(T value)
        {
            Value = value;
        }

        public MapperItemContainer()
        {

        }
        /// <summary>
        /// Completes synchronously. A null source yields null, a missing destination is created,
        /// and the assignment copies a reference for reference-type values. Exceptions are logged
        /// and whatever destination holds is returned.
        /// </summary>
        public Task<MapperItemContainer<T>> MapAsync(string contextGuid, MapperItemContainer<T> source, MapperItemContainer<T> destination = null, string tranName = "",
            System.Threading.CancellationToken token = new System.Threading.CancellationToken())
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return Task.FromResult(destination);
                }

                if (destination == null)
                {
                    destination = new MapperItemContainer<T>();
                }

                destination.Value = source.Value;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return Task.FromResult(destination);
        }
        /// <summary>
        /// Maps in source order, and a null element maps to null; a null source returns destination
        /// unchanged, which may itself be null.
        /// </summary>
        public async Task<List<MapperItemContainer<T>>> MapListAsync(string contextGuid, IEnumerable<MapperItemContainer<T>> source,
            List<MapperItemContainer<T>> destination,
            string tranName,
            System.Threading.CancellationToken token = new System.Threading.CancellationToken())
        {

            try
            {
                if (source == null)
                {
                    return destination;
                }

                if (destination == null)
                {
                    destination = new List<MapperItemContainer<T>>();
                }

                foreach (var item in source)
                {
                    // Each item gets a new container because no destination is passed.
                    destination.Add(await MapAsync(contextGuid, item));
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }

            return destination;
        }
    }
}
