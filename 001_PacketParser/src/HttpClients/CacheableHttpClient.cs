/*
 * Holds a settable HttpClient factory; Default calls it on each read and yields null when unset.
 */
namespace PacketParser.HttpClients
{
    using System;
    using System.Net.Http;

    public static class CacheableHttpClient
    {
        public static Func<HttpClient> Factory { get; set; }
        public static HttpClient Default => Factory?.Invoke();
    }
}
