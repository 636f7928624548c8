/*
 * Not a BaseEventArgs; it carries a saved WebProduct, its system, a concurrent map of changes and
 * a CancellationToken.
 */
using PacketParser.Entities;
using System.Collections.Concurrent;
using System.Threading;

namespace PacketParser.EventArgs
{
    public class ProductOnBusinessSavedEventArgs
    {
        public WebProduct Product { get; set; }
        public EnSystem System { get; set; }
        public ConcurrentDictionary<string, string> Changes { get; set; }
        public CancellationToken Token { get; set; }
    }
}
