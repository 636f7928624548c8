/*
 * Records how many registration requests were made and when the last one arrived. It implements
 * IItemAsyncMapper to copy those two values, and MapListAsync hands lists to MapperUtilities using
 * this instance for each item.
 */
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
    public class RegisterRequest : IItemAsyncMapper<RegisterRequest, RegisterRequest>
    {
        public int RequestCount { get; set; }
        public DateTime LastRequest { get; set; }

        /// <summary>
        /// Completes synchronously. A null source gives null; otherwise RequestCount and
        /// LastRequest are copied onto destination, which is created when null, and that object is
        /// returned. If an exception occurs, it is logged and destination is returned as it stands.
        /// </summary>
        public Task<RegisterRequest> MapAsync(string contextGuid, RegisterRequest source, RegisterRequest destination = null, string tranName = "", CancellationToken token = default)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return Task.FromResult(destination);
                }
                if (destination == null)
                    destination = new RegisterRequest();
                destination.RequestCount = source.RequestCount;
                destination.LastRequest = source.LastRequest;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
            return Task.FromResult(destination);
        }

        public Task<System.Collections.Generic.List<RegisterRequest>> MapListAsync(string contextGuid, System.Collections.Generic.IEnumerable<RegisterRequest> source, System.Collections.Generic.List<RegisterRequest> destination = null, string tranName = "", CancellationToken token = default)
        {
            return MapperUtilities.MapListAsync(source, contextGuid, this, destination, tranName);
        }
    }
}
