/*
 * Plain data holder for sampling settings: the Lk value, version, user name and source kind.
 */
namespace PacketParser.Performance.Entities
{
    using PacketParser.Entities;

    public class JaegerSamplingSettings
    {
    
        public string Lk { get; set; }
        
        public string Version { get; set; }
        
        public string Username { get; set; }

        public ENSource Source { get; set; }

    }
}
