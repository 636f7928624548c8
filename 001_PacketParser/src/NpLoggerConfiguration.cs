/*
 * Holds logger settings; the minimum level defaults to Error.
 */
namespace PacketParser
{
    using Microsoft.Extensions.Logging;
    public class NpLoggerConfiguration
    {
        public int EventId { get; set; }
        public LogLevel MinLogLevel { get; set; } = LogLevel.Error;
    }
}
