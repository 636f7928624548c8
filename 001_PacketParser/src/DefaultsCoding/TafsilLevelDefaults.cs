/*
 * Identifiers of the default tafsil levels (the tafsil group of an account when none is set),
 * read by WebHesabTree.TafsilGroupGuid for each account type. The fixed values are not in these
 * sources, so the properties start as Guid.Empty and the host sets them.
 */
using System;

namespace PacketParser.DefaultsCoding
{
    public class TafsilLevelDefaults
    {
        public Guid PersonsAndCompany { get; set; }
        public Guid Banks { get; set; }
        public Guid Sandooghs { get; set; }
        public Guid Bardashts { get; set; }
        public Guid Hazineha { get; set; }
        public Guid Others { get; set; }
    }
}
