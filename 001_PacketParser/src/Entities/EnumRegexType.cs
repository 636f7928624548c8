/*
 * Stores one regular-expression pattern per message kind in a Description attribute, each with
 * capture groups for the name the pattern extracts.
 */
using System.ComponentModel;

namespace PacketParser.Entities
{
    public enum EnumRegexType
    {
        /// <summary>
        /// In these verbatim strings a doubled quote is one literal quote character; this pattern
        /// has two alternatives, each with its own capture group, so only one group matches at a
        /// time.
        /// </summary>
        [Description(@"Write on[\s'""]*([\w\.:()-]+)['""\s\w,.]*|file[\s'""]*([\w\.:()-]+)[\s'"".,]*")]
        WriteOnFileDetection,

        /// <summary>
        /// Group 1 captures the assembly name and group 2 the version text.
        /// </summary>
        [Description(@"assembly[\s'""]*([\w\.:()-]+)['""\s\w,.]*Version[\s='""]*([\w\.:()-]+)[\s'"".,]*")]
        AssemblyDetection,

        [Description(@"file not found[\s'"":]*([\w\.:()-]+)[\s'"".,]*")]
        FileNotFoundDetection,

        [Description(@"font[\s'""]*([[\s\w-]+)[\s'"".,]*")]
        FontDetection,

        [Description(@"in database[\s'""]*([\w\.:()-]+)[\s'"".,]")]
        DatabaseDetection,

        [Description(@"object[\s'""]*([\w\.:()-]+)['""\s\w,.]*because")]
        NotExistNotPermision,

    }
}
