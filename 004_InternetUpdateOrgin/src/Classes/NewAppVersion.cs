using PacketParser;
using PacketParser.Entities;
using System.Drawing;

namespace Internet_UpdateOrgin.Classes
{
    /// <summary>A row of the programs grid: a program the update server has a newer file of.</summary>
    public class NewAppVersion
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public string Message { get; set; }
        public bool DownloadIt { get; set; }
        public Image Status { get; set; }
        public WebFileManagement FileData { get; set; }

        /// <summary>
        /// Whether the window offers the server's file: its version is above the local file's, or the
        /// program is missing here and more than one part is being updated.
        /// </summary>
        public static bool IsOffered(WebFileManagement data, int partsCount)
        {
            var localVersion = Utilities.LocalFileVersionInt(data.FileName);
            return (localVersion == 0 && partsCount > 1) || (localVersion != 0 && localVersion < data.VersionTXT.VersionStringToLong());
        }
    }
}
