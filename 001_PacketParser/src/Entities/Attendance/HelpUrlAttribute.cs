/*
 * Two attributes, each holding a single text value that its constructor stores in a public Text
 * field.
 */
using System;

namespace PacketParser.Entities.Attendance
{
    public class AttHelpURL : Attribute
    {
        public string Text;
        public AttHelpURL(string text)
        {
            Text = text;
        }
    }

    public class AttReportFileName : Attribute
    {
        public string Text;
        public AttReportFileName(string text)
        {
            Text = text;
        }
    }
}
