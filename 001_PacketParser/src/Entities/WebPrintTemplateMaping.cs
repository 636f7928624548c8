/*
 * Serializable mapping that links a user, a print type and a print format to a template through
 * TemplateId, with a delay and connection settings. Its Guid assigns itself on first read, the
 * same way the template's does, and its three string properties are display texts derived from the
 * two enums.
 */
using PacketParser.BusinessLayer;
using System;
using System.Text.Json;

namespace PacketParser.Entities
{
    public class WebPrintTemplateMaping : Serializable<WebPrintTemplateMaping>
    {
        private Guid _guid = Guid.Empty;
        public Guid Guid
        {
            // Returns the stored Guid, generating and keeping a new one the first time it is read
            // while unset.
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
        public PrintType PrintType { get; set; }
        public PrintFormat PrintFormat { get; set; }

        public int UserId { get; set; }
        public Guid TemplateId { get; set; }
        public string TemplateName { get; set; }
        public int Delay { get; set; }
        public ConnectoinType ConnectoinType { get; set; }
        public string ConnectionValue { get; set; }
        /// <summary>
        /// Assignments are ignored and reads always recompute from PrintType; PersianPrintType
        /// returns the same text.
        /// </summary>
        public string PPrintType
        {
            get { return Utilities.GetDisplay(PrintType); }
            set { }
        }
        /// <summary>
        /// Likewise ignores assignments and always derives its text from PrintFormat.
        /// </summary>
        public string PPrintFormat
        {
            get { return Utilities.GetDisplay(PrintFormat); }
            set { }
        }
        public string PersianPrintType
        {
            get { return Utilities.GetDisplay(PrintType); }
            set { }
        }
    }
}
