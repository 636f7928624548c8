/*
 * Identifies a scale by id, address, port, scale number and connection type.
 */
using PacketParser.Entities;
using System.Net;

namespace PacketParser.Scale
{
    public struct MicroScaleInfo
    {
        public int Id;
        public string Ip;
        public int Port;
        public int ScaleNumber;
        public ConnectionType Type;

        /// <summary>
        /// IPAddress.Parse throws on a null or malformed Ip.
        /// </summary>
        public IPAddress GetIp() => IPAddress.Parse(Ip);
    }
}
