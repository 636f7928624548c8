/*
 * Holds a run-at-startup flag and a path as one settings entry derived from Serializable.
 */
using PacketParser.Entities;
using PerformanceEntities;
using System;

namespace PacketParser.Settings.Advertise
{
    public class RunInStartSettingInformations : Serializable<RunInStartSettingInformations>
    {
        public bool IsRunInStart { get; set; }
        /// <summary>
        /// Defaults to an empty string, so a new entry never has a null path.
        /// </summary>
        public string Path { get; set; } = "";

        public RunInStartSettingInformations() : base() { }
    }
}
