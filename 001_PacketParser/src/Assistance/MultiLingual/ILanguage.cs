/*
 * An internal contract pairing a language key with its value. Missing XML-comment warnings are
 * turned off for it.
 */
#pragma warning disable 1591
namespace PacketParser.Assistance.MultiLingual
{
    interface ILanguage
    {
        string KeyLang { get; set; }
        string ValueLang { get; set; }
    }
}
