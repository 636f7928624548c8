/*
 * An attribute that carries a language key text, but only when the shared LanguageAndCalendar
 * instance exists.
 */
namespace PacketParser.Assistance.MultiLingual
{
    using System;

    public static class MultiLangaugeAttribute
    {
        public class KeyName : System.Attribute
        {
            public readonly string Text;

            public KeyName(string text)
            {
                try
                {
                    // With no instance, the constructor returns early and Text stays null.
                    // Exceptions raised while reading Instance are logged, not thrown.
                    if (LanguageAndCalendar.Instance == null)
                    {
                        return;
                    }
                    this.Text = text;
                }
                catch (Exception ex)
                {
                    Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
    }
}
