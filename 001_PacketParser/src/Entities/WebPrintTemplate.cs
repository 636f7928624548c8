/*
 * Serializable print template holding a name, an HTML body, a print type and a format, whose Guid
 * assigns itself on first read.
 */
using System;
using System.Text.Json;

namespace PacketParser.Entities
{
    public class WebPrintTemplate : Serializable<WebPrintTemplate>
    {
        private Guid _guid = Guid.Empty;
        public Guid Guid
        {
            // An unset Guid is replaced by a new one on first read and stored, so later reads
            // return the same value; assigning Guid.Empty makes the next read generate a fresh
            // one.
            get
            {
                if (_guid == Guid.Empty)
                {
                    _guid = Guid.NewGuid();
                }
                return _guid;
            }
            set
            {
                _guid = value;
            }
        }
        public string Name { get; set; }
        public string Html { get; set; }

        public PrintType PrintType { get; set; }
        public PrintFormat PrintFormat { get; set; }
    }
}
