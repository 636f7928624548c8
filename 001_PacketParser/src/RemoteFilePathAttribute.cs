/*
 * An attribute that stores one remote file path text as given, readable through Text. It is nested
 * inside a static holder class.
 */
namespace PacketParser
{
    using System;

    public static class RemoteFilePathAttribute
    {
        public class RemoteFilePath : System.Attribute
        {

            public readonly string Text;

            public RemoteFilePath(string text)
            {
                this.Text = text;
            }
        }
    }
}
