/*
 * Defines an attribute that carries a Persian display label, written
 * PersianNameAttribute.PersianName because the class is nested.
 */
using System;

namespace PacketParser
{    
    public static class PersianNameAttribute
    {
        public class PersianName : Attribute
        {
            public readonly string Text;

            public PersianName(string text)
            {
                Text = text;
            }
        }
    }
}
