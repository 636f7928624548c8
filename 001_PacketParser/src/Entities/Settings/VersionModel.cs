/*
 * Pairs a table name with its version string; LongVersion converts it on every read.
 */
using System;

namespace PacketParser.Entities.Settings
{
    public class VersionModel
    {
        public string TableName { get; set; }
        public string Version { get; set; }

        public long LongVersion => Utilities.VersionStringToLong(Version, false);
    }
}
