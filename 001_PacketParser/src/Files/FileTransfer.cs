/*
 * Downloads the backup files that a remote file-info service reports for each department into a
 * per-department folder under a local base directory, then deletes each file's server record once
 * the download reports it present locally. BackUpDeleteOnServer fetches the department list once,
 * asks the service for files over the given byte capacity, and runs downloads in parallel up to a
 * limit. It merges every outcome into the shared ErrorList. DownloadFileAsync validates each file,
 * keeps its target path inside the department folder and retries failures after one-minute waits.
 * The host and credentials given to the constructor go with every service call.
 */
using PacketParser.BusinessLayer;
using PacketParser.DepartmentApiModel;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Files
{
    public class FileTransfer : IDisposable
    {

        /// <summary>
        /// The constructor replaces this default only when destinationAddress is non-empty, and the
        /// private setter leaves the constructor as the only place that can change it.
        /// </summary>
        public String BaseDirectoryAddress { get; private set; } = "D:\\DownLoadBackup";

        /// <summary>
        /// All results are merged here, but only from the awaiting loop in BackUpDeleteOnServer.
        /// Each download builds and returns its own result, so the parallel tasks never write to
        /// this object.
        /// </summary>
        public ReturnedSaveFuncInfo ErrorList;
        private String UserName;
        private String Password;
        private String HostAddress;

        /// <summary>
        /// Stays null until the first call fetches it. A null list from the service is stored as an
        /// empty list, so later calls do not fetch again.
        /// </summary>
        private List<WebDepartment> LstDep;
        public FileTransfer(String userName, String password, String hostAddress, BusinessLayer.Interfaces.IReturnedSaveFuncInfo iReturnedSaveFuncInfo, String destinationAddress = "")
        {
            UserName = userName;
            Password = password;
            HostAddress = hostAddress;
            ErrorList = new ReturnedSaveFuncInfo(iReturnedSaveFuncInfo);
            if (!String.IsNullOrEmpty(destinationAddress))
                BaseDirectoryAddress = destinationAddress;
        }
        public async Task<ReturnedSaveFuncInfo> BackUpDeleteOnServer(long maxCapcity, CancellationToken token, short maxParalelDownloads = 5)
        {
            try
            {
                // The throw is caught below, logged and merged into ErrorList rather than reaching
                // the caller.
                if ( maxCapcity <= 0)
                    throw new ArgumentException(String.Format("value({0}) is ouf of range {1}", maxCapcity, nameof(maxCapcity)));

                // Once any error is recorded, every later call on this instance returns the same
                // result without doing any work.
                if (ErrorList.HasError == true)//برای اشان ارور جدیدی درج نشه
                    return ErrorList;

                if (LstDep == null)
                {
                    var deps = await DepClient.GetAllDep(token);
                    ErrorList.AddReturnedValue(deps);
                    LstDep = deps.value ?? new List<WebDepartment>();
                }

                foreach (var dep in LstDep)
                {
                    ErrorList.AddInformation($"دپارتمان {dep.Name}({dep.Id})");
                    var task = new List<Task<ReturnedSaveFuncInfo>>();//دریافت مجموعه فایل های موجود
                    if (token.IsCancellationRequested)
                        return ErrorList.AddErrorTokenIsCancelled();

                    var tasks = await WebFileInfoClient.GetFilesOutOfcapcity(dep.Id, FileManagement_Parts.NPBackupService, maxCapcity, HostAddress, UserName, Password, token);

                    ErrorList.AddReturnedValue(tasks);

                    if (tasks?.value?.Any() == true)
                    {
                        ErrorList.AddInformation($"دپارتمان {dep.Name}({dep.Id}) تعداد({tasks.value.Count}) فایل جهت دانلود موجود است.");

                        foreach (var webFile in tasks.value)
                        {
                            // If the token is already cancelled, Task.Run yields a cancelled task.
                            // Awaiting it throws, and the outer catch handles that.
                            task.Add(Task.Run(() => DownloadFileAsync(dep.Id, webFile, token), token));

                            // Throttles the downloads. With a limit of 5, adding the fifth task
                            // waits for one to finish, so at most 5 run at once. A limit of zero
                            // or less makes every download wait right after it is queued, so they
                            // run one at a time.
                            if (task.Count >= maxParalelDownloads)//مدیریت اجرای موازی تسک ها
                            {
                                var completedTask = await Task.WhenAny(task);
                                task.Remove(completedTask);
                                ErrorList.AddReturnedValue(await completedTask);
                            }
                        }
                    }
                    // Awaits the downloads still running for this department. An empty list
                    // completes at once.
                    ErrorList.AddReturnedValue(await Task.WhenAll(task));
                    ErrorList.AddInformation($"DepId:{dep.Id} Transfer backups more than({maxCapcity:N0} bytes) finished");

                    task = null;
                }

            }
            catch (Exception ex)
            {
                // Any exception, including a rejected capacity, ends the department loop.
                // Departments not yet processed are skipped.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ErrorList.AddReturnedValue(ex);
            }
            return ErrorList;
        }
        /// <summary>
        /// Failures retry by recursion with tryCount lowered by one. The default of 10 gives up to
        /// 11 attempts and 10 one-minute waits before the error is returned.
        /// </summary>
        private async Task<ReturnedSaveFuncInfo> DownloadFileAsync(short depId, WebFileInfo webFile, CancellationToken token, short tryCount = 10)
        {

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (token.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled();
                }
                // An empty Url, an empty FileName or a Crc of zero or less only adds a warning.
                // The file is then neither downloaded nor deleted on the server.
                if (String.IsNullOrEmpty(webFile.Url))
                {
                    ret.AddWarning(" Url Address Is Empty");
                    return ret;
                }
                if (String.IsNullOrEmpty(webFile.FileName))
                {
                    ret.AddWarning("File Name Is Empty");
                    return ret;
                }
                if (webFile.Crc <= 0)
                {
                    ret.AddWarning("CrcNot Valid ");
                    return ret;
                }

                // Both paths are fully resolved, so a FileName such as "..\x.bak" becomes a path
                // outside the department folder. An absolute FileName replaces the folder entirely
                // in Path.Combine. Either is rejected below.
                var depFolder = Path.GetFullPath(Path.Combine(BaseDirectoryAddress, depId.ToString()));
                var localPath = Path.GetFullPath(Path.Combine(depFolder, webFile.FileName));
                // The trailing separator stops a sibling folder from matching. For example,
                // "...\31\a.bak" does not start with "...\3\". The comparison ignores case.
                var depFolderPrefix = depFolder.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                if (!localPath.StartsWith(depFolderPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    ret.AddWarning("File Name Not Valid " + webFile.FileName);
                    return ret;
                }

                // Source deletion is turned off, so the server record is removed only by the
                // explicit delete call below.
                var downloadResult = await Utilities.DownnLoadFile(new Uri(webFile.Url), localPath, token, webFile.Crc, deleteOnSourceWhenOk: false);
                if (downloadResult.HasError)
                {
                    if (tryCount > 0 && token.IsCancellationRequested == false)
                    {
                        // ContinueWith absorbs the cancellation of the delay. A cancel during the
                        // wait therefore reaches the check below instead of throwing, and the
                        // error is then returned without retrying.
                        await Task.Delay(60 * 1000, token).ContinueWith(_ => { });
                        if (token.IsCancellationRequested == false)
                            return await DownloadFileAsync(depId, webFile, token, (short)(tryCount - 1));
                    }
                    return ret.AddError(EnSystem.NPAccountAPI, " Fiel " + webFile.FullPath + " Not DownLoad " + downloadResult.value + " =>" + downloadResult.ErrorList.FirstOrDefault());
                }

                // A status other than FileExsistOnLocal returns information only, and the server
                // record is kept for a later run.
                if (downloadResult.value != DownLoadStatus.FileExsistOnLocal)
                {
                    return ret.AddInformation(" Fiel Not Exsist " + webFile.FullPath + " For Download Or Download Later");
                }
                ret.AddReturnedValue(await WebFileInfoClient.DeleteWebFileInforClient(webFile, HostAddress, UserName, Password));
            }
            catch (Exception ex)
            {
                // Exceptions use the same retry counter and waits as reported errors. Only the
                // final failure, or a cancellation, is logged.
                if (tryCount > 0 && token.IsCancellationRequested == false)
                {
                    await Task.Delay(60 * 1000, token).ContinueWith(_ => { });
                    if (token.IsCancellationRequested == false)
                        return await DownloadFileAsync(depId, webFile, token, (short)(tryCount - 1));
                }
                WebErrorLog.Instance.StartLog(ex);
                ret.AddReturnedValue(ex);


            }
            return ret;
        }

        /// <summary>
        /// Nothing to release, because the class holds no disposable members.
        /// </summary>
        public void Dispose()
        {

        }
    }
}
