/*
 * Holds a backup schedule as an IBackupSchedule: Guid, Modified, title, connection string, Houre,
 * creation date and backup path. Status starts as true through its initializer; the DefaultValue
 * attribute only describes that default.
 */
using PacketParser.Entities.Interfaces;
using Serilog;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PacketParser.Entities
{
    public class WebBackupSchedule : IBackupSchedule
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public string Title { get; set; }
        public string ConnectionString { get; set; }
        public int Houre { get; set; }
        public DateTime CreateDate { get; set; }
        public string BackupPath { get; set; }

        public string CreatePath { get; }
    }
}
