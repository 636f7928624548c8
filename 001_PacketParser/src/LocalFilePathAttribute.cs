/*
 * An attribute that stores one local file path text as given, readable through Text. It is nested
 * inside a static holder class.
 */
namespace PacketParser
{
    using System;

    public static class LocalFilePathAttribute
    {
        public class LocalFilePath : System.Attribute
        {

            public readonly string Text;

            public LocalFilePath(string text)
            {
                this.Text = text;
            }
        }
    }
}
