/*
 * Resolves the local host name and its addresses through DNS.
 */
namespace PacketParser.TcpIp
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;

    public static class IpUtility
    {
        public static string GetHostName() => Dns.GetHostName();

        /// <summary>
        /// Uses whichever address DNS lists first, which may be IPv4 or IPv6.
        /// </summary>
        public static string GetIpAddress() => Dns.GetHostEntry(IpUtility.GetHostName()).AddressList[0].ToString();

        public static List<string> GetIpAddresss() => Dns.GetHostEntry(IpUtility.GetHostName()).AddressList.Select(p => p.ToString()).ToList();
    }
}
