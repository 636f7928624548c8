/*
 * An attribute that stores a Telegram name text as given, readable through Text. It is nested
 * inside a static holder class.
 */
namespace PacketParser
{
    using System;

    public static class TelegramNameAttribute
    {
        public class TelegramName : System.Attribute
        {

            public readonly string Text;

            public TelegramName(string text)
            {
                this.Text = text;
            }
        }
    }
}
