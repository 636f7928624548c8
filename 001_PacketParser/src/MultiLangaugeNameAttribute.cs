/*
 * An attribute that stores a key name text as given, without the Instance check done by the
 * MultiLingual KeyName.
 */
namespace PacketParser
{
    using System;

    public static class MultiLangaugeNameAttribute
    {
        public class KeyName : System.Attribute
        {

            public readonly string Text;

            public KeyName(string text)
            {
                this.Text = text;
            }
        }
    }
}
