/*
 * GetRequireFilesAsync asks the update server about the given parts and replaces the static Files
 * list with one pending RequireFile per listed file. DownloadAsync is then called on each file. It
 * resolves the local path under the updater folder, skips files whose local CRC already matches,
 * and otherwise tries DownnLoadFile up to tryCount times. Every state change goes through
 * SetStateAsync, which raises OnUpdate on RequireFileInstance, so handlers attach there rather
 * than to the items in Files.
 */
using Internet_UpdateOrgin.Properties;
using PacketParser;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Internet_UpdateOrgin.Classes
{
    public enum EnDownloadStatus
    {
        /// <summary>
        /// pending is the first member, value 0, so each new RequireFile starts in it;
        /// GetRequireFilesAsync sets only the matching image and message.
        /// </summary>
        pending,
        downloading,
        /// <summary>the local file already had the listed CRC</summary>
        success,
        /// <summary>downloaded, checked and put in place</summary>
        isUpdate,
        failed
    }

    /// <summary>
    /// A file the update server lists as required for the parts being updated (InternetUpdate's
    /// GetRequireFiles call). It goes to [updater folder]\[LocalFilePath of its part]\[SubDirectory]\[FileName]
    /// when the local copy's CRC differs, through the library's DownnLoadFile (a temporary file and a CRC check).
    /// </summary>
    public class RequireFile
    {
        /// <summary>
        /// The one object whose OnUpdateUi and OnUpdate events are raised for every file;
        /// subscribers attach here, not to the entries of Files.
        /// </summary>
        public static RequireFile RequireFileInstance { get; } = new RequireFile();
        /// <summary>
        /// Replaced, not appended to, by each GetRequireFilesAsync call, so the counters below
        /// describe the latest list.
        /// </summary>
        public static List<RequireFile> Files { get; private set; } = new List<RequireFile>();
        public static int Count => Files.Count;
        public static int CountSuccess => Files.Count(f => f.DownloadSt == EnDownloadStatus.success || f.DownloadSt == EnDownloadStatus.isUpdate);
        public static int CountFailed => Files.Count(f => f.DownloadSt == EnDownloadStatus.failed);

        /// <summary>Raised when a file has to be downloaded, so a silent run shows its window.</summary>
        public event Func<object, bool, Task> OnUpdateUi;
        /// <summary>Raised on every change of a file's state.</summary>
        public event Func<object, RequireFile, Task> OnUpdate;

        public WebFileInfo FileInfo { get; private set; }
        public EnDownloadStatus DownloadSt { get; private set; }
        public Image Status { get; private set; }
        public string Message { get; private set; }
        public string NameForDisplay => Path.Combine(FileInfo?.SubDirectory ?? "", FileInfo?.FileName ?? "");

        public static async Task GetRequireFilesAsync(List<InternetUpdate> items)
        {
            var result = await InternetUpdate.GetFromApi(items);
            // A missing answer value or Data gives an empty list, so Count is 0 rather than an
            // exception.
            Files = (result.value?.Data ?? new List<WebFileInfo>())
                .Select(f => new RequireFile { FileInfo = f, Status = Resources.pending, Message = "در انتظار" }).ToList();
        }

        public string LocalPath()
        {
            // The part's enum name finds its field; a Part with no named field gives null and an
            // empty part folder, so the file goes directly under the updater folder.
            var field = typeof(FileManagement_Parts).GetField(FileInfo.Part.ToString());
            var partFolder = (field?.GetCustomAttributes(typeof(LocalFilePathAttribute.LocalFilePath), false).FirstOrDefault() as LocalFilePathAttribute.LocalFilePath)?.Text ?? "";
            var relative = Path.Combine(partFolder, FileInfo.SubDirectory ?? "", FileInfo.FileName).Replace('\\', Path.DirectorySeparatorChar);
            return Path.GetFullPath(Path.Combine(Application.StartupPath, relative));
        }

        public async Task DownloadAsync(int tryCount)
        {
            try
            {
                var local = LocalPath();
                // A resolved path outside the updater folder fails before anything is read or
                // written, e.g. a FileName of "..\x.dll" with no part folder or SubDirectory.
                if (!local.StartsWith(Path.GetFullPath(Application.StartupPath), StringComparison.OrdinalIgnoreCase))
                {
                    await SetStateAsync(EnDownloadStatus.failed, "نام فایل نامعتبر است", Resources.error);
                    return;
                }
                // A matching CRC ends with success and no download, and OnUpdateUi is not raised,
                // so a silent run stays hidden when nothing changed.
                if (File.Exists(local) && DownloadUtilities.GetFileCrc(local) == FileInfo.Crc)
                {
                    await SetStateAsync(EnDownloadStatus.success, "فایل بروز است", Resources.ok);
                    return;
                }
                await (RequireFileInstance.OnUpdateUi?.Invoke(this, true) ?? Task.CompletedTask);
                await SetStateAsync(EnDownloadStatus.downloading, "در حال دانلود", Resources.pending);
                var message = "";
                // With tryCount 0 or less the loop never runs and the file fails with an empty
                // message; with 3 there are up to three tries, one second apart, with no wait
                // before the first.
                for (var i = 0; i < tryCount; i++)
                {
                    if (i > 0) await Task.Delay(1000);
                    var download = await PacketParser.Utilities.DownnLoadFile(new Uri(FileInfo.Url), local, CancellationToken.None, FileInfo.Crc);
                    if (download.HasError)
                    {
                        message = download.ErrorMessage;
                        continue;
                    }
                    await SetStateAsync(EnDownloadStatus.isUpdate, "بروز شد", Resources.ok);
                    return;
                }
                await SetStateAsync(EnDownloadStatus.failed, message, Resources.error);
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
                await SetStateAsync(EnDownloadStatus.failed, ex.Message, Resources.error);
            }
        }

        private async Task SetStateAsync(EnDownloadStatus state, string message, Image status)
        {
            // All three properties are set before the event so a handler sees the new state; the
            // sender passed is RequireFileInstance, and this file is the second argument.
            DownloadSt = state;
            Message = message;
            Status = status;
            await (RequireFileInstance.OnUpdate?.Invoke(RequireFileInstance, this) ?? Task.CompletedTask);
        }
    }
}
