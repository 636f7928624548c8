/*
 * Bundles a scale's info, its connection and its command provider for a cache-related event.
 */
using PacketParser.Scale.Provider;

namespace PacketParser.Scale.EventArguments
{
    public class CacheEventArgs
    {
        public CacheEventArgs(MicroScaleInfo info, IScaleConnection connection, IScaleCommandProvider provider)
        {
            Info = info;
            Connection = connection;
            CommandProvider = provider;
        }

        public MicroScaleInfo Info { get; set; }
        public IScaleConnection Connection { get; set; }
        public IScaleCommandProvider CommandProvider { get; set; }
    }
}
