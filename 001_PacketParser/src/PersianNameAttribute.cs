/*
 * An attribute that holds a Persian label in Text. The access classes label each of their
 * permission switches with it.
 */
namespace PacketParser
{
    using System;

    public static class PersianNameAttribute
    {
        public class PersianName : System.Attribute
        {

            public readonly string Text;

            public PersianName(string text)
            {
                this.Text = text;
            }
        }
    }
}
