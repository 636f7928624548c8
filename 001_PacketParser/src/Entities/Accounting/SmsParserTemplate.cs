/*
 * Plain settings record of a number pattern, a regex string and a reception flag.
 */
namespace PacketParser.Entities.Accounting
{
    public class SmsParserTemplate
    {
        public string RegexNumber { get; set; }
        public bool IsReception { get; set; }
        public string StrRegex { get; set; }
    }
}
