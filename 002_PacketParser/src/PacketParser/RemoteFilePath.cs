/*
 * Defines an attribute that holds a remote file path, set once by the constructor and read from
 * Text.
 */
using System;

namespace PacketParser
{
    public static class RemoteFilePathAttribute
    {
        public class RemoteFilePath : Attribute
        {
            public readonly string Text;

            public RemoteFilePath(string text)
            {
                Text = text;
            }
        }
    }
}
