/*
 * Writes files without overwriting, builds directory chains, and waits until a file can be opened
 * for reading, reporting outcomes through ReturnedSaveFuncInfo results rather than throwing.
 * CreateFile calls CreateDirectory to make the target folder, then falls back to numbered
 * subfolders when the name is taken. WaitForFileAsync polls IsFileReadyAsync, which on each failed
 * open calls FixeFileAccessAsync to clear a read-only attribute before retrying after a delay. The
 * static methods share no state; the async methods are instance members reached through the static
 * Instance.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using Serilog;

namespace PacketParser.Assistance
{
    public class FileUtility
    {
        /// <summary>
        /// Shared object through which the async instance methods are called; the setter is
        /// private, so only this class can replace it.
        /// </summary>
        public static FileUtility Instance { get; private set; } = new FileUtility();

        /// <summary>
        /// Never overwrites: if basePath/fileName exists, subfolders named 0 to 999 are tried in
        /// order and the file goes into the first that is missing or lacks that name. For example,
        /// with basePath/a.bin and basePath/0/a.bin present and basePath/1 absent, the result value
        /// is basePath/1/a.bin. If all thousand are taken, the result has no value and no error.
        /// </summary>
        public static ReturnedSaveFuncInfoWithValue<string> CreateFile(string basePath,
            string fileName,
            Byte[] fileContent)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<string>();
            try
            {
                if (!Directory.Exists(basePath))
                {
                    // The returned result is not checked here; if the folder cannot be made, the
                    // write below throws and the exception is recorded in the catch.
                    FileUtility.CreateDirectory(basePath);
                }

                if (!File.Exists(Path.Combine(basePath, fileName)))
                {
                    File.WriteAllBytes(Path.Combine(basePath, fileName), fileContent);
                    ret.value = Path.Combine(basePath, fileName);
                    return ret;
                }
                else
                {
                    for (int i = 0; i < 1000; i++)
                    {
                        var newPath = Path.Combine(basePath, i.ToString());
                        // A missing numbered folder is free; the recursive call creates it and
                        // writes there, and since no file exists at the new path it never searches
                        // deeper.
                        if (!Directory.Exists(newPath))
                        {
                            return CreateFile(newPath, fileName, fileContent);
                        }
                        else
                        {
                            if (!File.Exists(Path.Combine(newPath, fileName)))
                            {
                                return CreateFile(newPath, fileName, fileContent);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and merged into the result, so the caller sees them through
                // ret rather than as an exception.
                Log.Error(e,"");
                ret.AddReturnedValue(e);
            }

            return ret;
        }

        /// <summary>
        /// Creates every missing ancestor first by recursing on the parent, merging each level's
        /// result into ret; an existing directory returns at once with an empty result.
        /// sendErrorToServer is passed down so the whole chain reports, or stays quiet, the same
        /// way.
        /// </summary>
        public static ReturnedSaveFuncInfo CreateDirectory(string path, bool    sendErrorToServer = true)
        {
            var ret = new ReturnedSaveFuncInfo();

            try
            {
                DirectoryInfo dInfo = new DirectoryInfo(path);
                if (dInfo.Exists == true)
                {
                    return ret;
                }

                if (string.IsNullOrEmpty(dInfo.Parent.FullName) == false)
                {
                    ret.AddReturnedValue(FileUtility.CreateDirectory(dInfo.Parent.FullName, sendErrorToServer));
                }

                if (!Directory.Exists(path))
                {
                    if (Directory.CreateDirectory(path)
                            .Exists == false)
                    {
                        ret.AddError(EnSystem.Unknown, "Directory Not Create", nameof(CreateDirectory));
                    }
                }
            }
            catch (Exception e)
            {
                // Only the server log is optional; the exception is added to the returned result
                // either way.
                if (sendErrorToServer == true)
                {
                    WebErrorLog.Instance.StartLog(e);
                }

                ret.AddReturnedValue(e);
            }

            return ret;
        }

        /// <summary>
        /// Clears the read-only attribute, then re-reads the attributes to confirm the change and
        /// records an information entry. Any exception retries after 5 seconds with one fewer try;
        /// with the default 10 that is up to 11 attempts and about 50 seconds of waiting before the
        /// exception is logged and returned.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> FixeFileAccessAsync(string fileName,
            Int16                             tryCount = 10)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (!File.Exists(fileName))
                {
                    // A missing file returns at once with a warning and no retry.
                    return ret.AddWarning($"444File not exists:'{fileName}'", nameof(fileName));
                }

                FileAttributes attributes = File.GetAttributes(fileName);
                bool isConvert = false;
                
                if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    isConvert = true;
                    // Only the ReadOnly bit is cleared; the other attributes are written back
                    // unchanged.
                    attributes &= ~FileAttributes.ReadOnly;
                    File.SetAttributes(fileName, attributes);
                }

                if(isConvert)
                {
                    attributes = File.GetAttributes(fileName);
                    if ((attributes & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
                    {
                        ret.AddInformation("Ha Ha Ha Ha !!!! File Attribute readOnly changed from true to false value!");
                        WebErrorLog.ErrorLogInstance.StartLog("Ha Ha Ha Ha !!!! File Attribute readOnly changed from true to false value!");
                    }
                }
            }
            catch (Exception e)
            {
                if (tryCount > 0)
                {
                    await Task.Delay(5000);
                    return await FixeFileAccessAsync(fileName, --tryCount);
                }

                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }

            return ret;
        }

        /// <summary>
        /// Treats the file as ready when it opens for reading while letting others only read, and
        /// holds data; an empty file gives an error without retry. An open failure calls
        /// FixeFileAccessAsync, then retries after 5 seconds with one fewer try, so the default 10
        /// gives up to 11 opens before the exception is logged and returned. DebuggerNonUserCode
        /// marks the method as non-user code, so a debugger using Just My Code steps over it.
        /// </summary>
        [DebuggerNonUserCode]
        public async Task<ReturnedSaveFuncInfo> IsFileReadyAsync(string filename, short tryCount = 10)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // Every attempt, including each retry, starts with this 100 ms pause.
                await Task.Delay(100);
                using (FileStream inputStream = File.Open(
                    filename,
                    FileMode.Open,
                    FileAccess.Read,
                    FileShare.Read))
                {
                    if (inputStream.Length <= 0)
                    {
                        ret.AddError(EnSystem.Unknown, "file open as read returned no data!", nameof(filename));
                    }
                    inputStream?.Close();
                    return ret;
                }
            }
            catch (Exception ex)
            {
                // The access fix runs before every retry with its own up-to-10 retries, so one
                // failed attempt here can wait far longer than 5 seconds.
                await FixeFileAccessAsync(filename,10);
                if (tryCount > 0)
                {
                    await Task.Delay(5000);
                    return await IsFileReadyAsync(filename, --tryCount);
                }

                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }

        /// <summary>
        /// Polls until the file opens cleanly, the timeout passes or the token is cancelled. A file
        /// that does not exist, or a token already cancelled on entry, returns an empty result.
        /// timeOutSeconds is in seconds, so the default 3000 is 50 minutes.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> WaitForFileAsync(string           filename,
            CancellationToken token,
            int                        timeOutSeconds = 3000)
        {
            var      ret     = new ReturnedSaveFuncInfo();
            var      timeOut = DateTime.Now.AddSeconds(timeOutSeconds);
            // line records the last step reached so the catch can log where the failure happened.
            int line = 0;
            try
            {
                while (!token.IsCancellationRequested)
                {
                    line = 1;
                    if (!File.Exists(filename))
                    {
                        return ret;
                    }

                    line = 2;
                    var funResult = await IsFileReadyAsync(filename);
                    line = 3;
                    // The timeout is checked only after a readiness attempt, and one attempt can
                    // retry for minutes, so the real wait can run past timeOutSeconds; the last
                    // attempt's result is merged in before the Timeout error.
                    if (DateTime.Now > timeOut)
                    {
                        line = 4;
                        ret.AddReturnedValue(funResult);
                        line = 5;
                        return ret.AddError(EnSystem.Unknown, "Timeout", nameof(filename));
                    }

                    line = 6;
                    // On success the readiness result is merged and returned, ending the loop.
                    if (!funResult.HasError)
                    {
                        line = 7;
                        ret.AddReturnedValue(funResult);
                        line = 8;
                        return ret;
                    }

                    line = 9;
                    // One second between polls; cancellation during the pause is returned as a
                    // cancelled-token error rather than a plain exit.
                    await Task.Delay(1000);
                    line = 11;
                    if (token.IsCancellationRequested)
                    {
                        line = 12;
                        return ret.AddErrorTokenIsCancelled("", "");
                    }
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e,$"Line:{line}");
                ret.AddReturnedValue(e);
            }

            return ret;
        }
    }
}
