using PacketParser.Entities;

namespace PacketParser.AppBug
{
    /// <summary>
    /// A bug report of an application, read and saved through DepartmentApiModel.AppBugClient.
    /// </summary>
    public class AppBug
    {
        public ENSource Source { get; set; }
    }
}
