using PacketParser.Entities;
using System;

namespace PacketParser.AppBug
{
    /// <summary>
    /// A bug report of an application, read and saved through DepartmentApiModel.AppBugClient.
    /// </summary>
    public class AppBug
    {
        public long Id { get; set; }
        public Guid Guid { get; set; }
        public string Version { get; set; }
        public ENSource Source { get; set; }
    }
}
