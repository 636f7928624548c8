using PacketParser;
using PacketParser.Assistance;
using PacketParser.BusinessLayer;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Internet_UpdateOrgin.Classes
{
    public static class DownloadUtilities
    {
        /// <summary>The TempDownload folder beside the updater, where downloads land first; created when missing.</summary>
        public static string TempFolder()
        {
            var folder = Path.Combine(Application.StartupPath, "TempDownload");
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>The CRC the update server lists for a file (CRC-32, the library's rule).</summary>
        public static long GetFileCrc(string path) => PacketParser.Utilities.FileCrc32(path);

        /// <summary>
        /// Puts the downloaded temp file in place of the file fileName beside the updater (a path that
        /// is already rooted is used as it is). The old file is removed first, so a running program
        /// keeps its copy on Linux and a locked one on Windows gives an error.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ReplaceFileAsync(string tempPath, string fileName)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (!File.Exists(tempPath))
                    return ret.AddError($"File not exists:'{tempPath}'");
                var target = Path.Combine(Application.StartupPath, fileName);
                var folder = Path.GetDirectoryName(target);
                if (!string.IsNullOrEmpty(folder)) FileUtility.CreateDirectory(folder);
                if (File.Exists(target))
                {
                    await FileUtility.Instance.FixeFileAccessAsync(target, 1);
                    File.Delete(target);
                }
                File.Move(tempPath, target);
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
    }
}
