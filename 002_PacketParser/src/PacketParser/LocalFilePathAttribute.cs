/*
 * Defines an attribute that holds a local file path as text, written
 * LocalFilePathAttribute.LocalFilePath because the class is nested.
 */
using System;

namespace PacketParser
{
    public static class LocalFilePathAttribute
    {
        public class LocalFilePath : Attribute
        {
            public readonly string Text;

            public LocalFilePath(string text)
            {
                Text = text;
            }
        }
    }
}
