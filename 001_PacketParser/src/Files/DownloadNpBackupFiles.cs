/*
 * Holds server credentials and a download folder, then polls every five minutes on a background
 * task. While the current hour lies within the configured daily window, each pass builds a new
 * FileTransfer and calls BackUpDeleteOnServer on it with the minimum space value and the token.
 * Disposal or cancelling Token ends the loop, and Dispose releases the current FileTransfer. The
 * short constructor leaves the window covering the whole day, the folder at its default and the
 * token uncancelable.
 */
using PacketParser.BusinessLayer;
using PacketParser.BusinessLayer.Interfaces;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Files
{
    public class DownloadNpBackupFiles : INpDisposable
    {
        #region Property
        bool _isDisposed = false;
        public bool IsDisposed
        {
            get { return _isDisposed; }
        }

        string UserName { get; set; }
        string Url { get; set; }
        string Password { get; set; }

        IReturnedSaveFuncInfo _iReturnedSaveFuncInfo = null;

        public FileTransfer FileTransferObject { get; set; } = null;

        /// <summary>
        /// A default token is never cancelled, so with the short constructor only Dispose stops the
        /// loop.
        /// </summary>
        public CancellationToken Token { get; set; }

        // this property defines the start time for running the backup background service at each day
        private short StartHour { get; set; }


        // this property defines the final time of day for runnig the backup background service
        private short EndHour { get; set; } = 24;

        // this property defines the min capacity of drie(D partition by default)
        private long MaxCapcityFileNeeds { get; set; } = 1024 * 1024 * 1024;

        // this property defines the FTP download address 
        public string DownLoadAddress { get; private set; } = @"D:\DownLoadBackup";
        #endregion Property

        #region ctor
        /// <summary>
        /// min constrctor
        /// this constructor only used to access to delete server file syncronously
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passord"></param>
        /// <param name="url"></param>
        public DownloadNpBackupFiles(string userName, string passord, string url, IReturnedSaveFuncInfo iReturnedSaveFuncInfo)
        {
            _iReturnedSaveFuncInfo = iReturnedSaveFuncInfo;
            UserName = userName;
            Password = passord;
            Url = url;
        }
        /// <summary>
        /// for initializing variables of this class
        /// for using Start Method
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passord"></param>
        /// <param name="url"></param>
        /// <param name="path">Final Address where the files has to be downloaded</param>
        /// <param name="Capcity">Min Capcity space needs in case of downloading theme</param>
        public DownloadNpBackupFiles(string userName, string passord, string url, string path, long Capcity,
             CancellationToken token, short startTime, short endtime, IReturnedSaveFuncInfo iReturnedSaveFuncInfo)
        {
            try
            {
                _iReturnedSaveFuncInfo = iReturnedSaveFuncInfo;
                UserName = userName;
                Password = passord;
                Url = url;
                DownLoadAddress = path;
                StartHour = startTime;
                EndHour = endtime;
                MaxCapcityFileNeeds = Capcity;
                Token = token;
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }
        #endregion ctor

        #region Dispose
        public void Dispose()
        {
            Dispose(true);
        }

        public void Dispose(bool disposing)
        {
            try
            {
                // Setting the flag first makes repeated calls do nothing and lets the polling loop
                // exit at its next check.
                if (_isDisposed) return;
                _isDisposed = true;

                if (FileTransferObject != null) FileTransferObject.Dispose();
                FileTransferObject = null;

            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }
        #endregion Dispose

        #region Start
        public void Start()
        {
            // Returns at once, and the polling loop keeps running on a thread-pool task.
            Task.Run(() => Start_());
        }

        private async Task<ReturnedSaveFuncInfo> Start_()
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo(_iReturnedSaveFuncInfo);
            try
            {
                while (!IsDisposed && !Token.IsCancellationRequested)
                {
                    // Both bounds are rebuilt on each pass from DateTime.Today, so the window
                    // moves with the date; an EndHour of 24 yields the next midnight and covers
                    // the rest of the day.
                    DateTime runAtStart = DateTime.Today.AddHours(StartHour);
                    DateTime runAtEnd = DateTime.Today.AddHours(EndHour);

                    // The start is inclusive and the end exclusive: with hours 2 and 6, a pass at
                    // 02:00 runs and one at 06:00 does not. A window such as 22 to 2 never
                    // matches, because its end falls before its start.
                    if (runAtStart <= DateTime.Now && runAtEnd > DateTime.Now)
                    {
                        FileTransferObject = new FileTransfer(UserName, Password, Url, _iReturnedSaveFuncInfo, DownLoadAddress);

                        // ret holds only the result of the latest pass.
                        ret = await FileTransferObject.BackUpDeleteOnServer(MaxCapcityFileNeeds, Token);
                    }
                    // Cancelling Token during this wait throws TaskCanceledException, which the
                    // catch below logs and adds to ret, ending the loop.
                    await Task.Delay(5 * 60 * 1000, Token);
                }
            }
            catch (Exception exp)
            {
                WebErrorLog.Instance.StartLog(exp);
                ret.AddReturnedValue(exp);
            }
            return ret;
        }
        #endregion Start
    }
}
