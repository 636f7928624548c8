/*
 * Serializable message record with source, version, class, function, count and hash fields. Its
 * exception message is returned with normalized line endings.
 */
using Newtonsoft.Json;
using System;

namespace PacketParser.Entities
{
    public class TelegramMessage: Serializable<TelegramMessage>
    {
        public int HashAll { get; set; }
        public ENSource Source { get; set; }
        public string Version { get; set; }
        public string ClassName { get; set; }
        public string FuncName { get; set; }
        public int Count { get; set; }
        private string _exceptionMessage = "";
        public string ExceptionMessage
        {
            // Every line break comes back as "\r\n". CRLF and lone CR first become LF, then each
            // LF becomes CRLF, so "a\rb\nc\r\nd" reads as "a\r\nb\r\nc\r\nd". The stored value is
            // unchanged, and null stays null.
            get { return _exceptionMessage?.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n"); }
            set => _exceptionMessage = value;
        }

    }
}
