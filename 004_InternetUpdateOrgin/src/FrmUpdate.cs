/*
 * Runs one update session for a list of parts. The session downloads the required files through
 * RequireFile and offers newer application versions, which the user can tick, download and swap in
 * place. The constructor lays the form out and starts a time-sync thread; when there is only one
 * part, the form starts hidden at 1x1. Load starts LoadAsync on the thread pool. LoadAsync fetches
 * versions and required files, runs up to 200 file downloads at once and then polls until they
 * finish. Background work reaches controls only through Invoke, guarded by the isDisposed flag.
 * Closing goes through CloseForm, which asks for confirmation while work is pending; a 60-tick
 * countdown closes the form once every file has succeeded.
 */
#region using

using FormCustom;
using Internet_UpdateOrgin.Classes;
using Internet_UpdateOrgin.Properties;
using Newtonsoft.Json;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Utilities = Internet_UpdateOrgin.Classes.Utilities;

#endregion

namespace Internet_UpdateOrgin
{
    public partial class FrmUpdate : Form
    {
        #region variable

        /// <summary>
        /// Set only by FrmUpdate_FormClosing_1. It is separate from Control.IsDisposed, and
        /// background callbacks check it before and inside each Invoke so they stop touching
        /// controls once closing has begun.
        /// </summary>
        private bool isDisposed = false;
        /// <summary>
        /// Its count decides several paths: 1 starts the form hidden, fewer than 2 runs the
        /// settings check in Load, and more than 1 with UserExecute shows the form at once.
        /// </summary>
        private List<FileManagement_Parts> fileManagement_Parts;
        /// <summary>
        /// True from BtnDownload_Click until DownloadFiles reaches its finally. While it is true,
        /// the auto-close countdown is held, CloseForm asks for confirmation and
        /// Client_DownloadFileCompleted does not start another pass.
        /// </summary>
        private bool appUpdateingRun;
        /// <summary>
        /// One slot, so a second LoadAsync call waits until the running one releases it in its
        /// finally.
        /// </summary>
        private SemaphoreSlim _loadSemaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Makes RequireFileInstance_OnUpdateUi act on its first event only.
        /// </summary>
        private bool uiUpdated = false;
        /// <summary>
        /// Written by ReplaceApp and read by DownloadFiles right after awaiting it. It is shared
        /// across items, so ReplaceApp clears it at the start of each call.
        /// </summary>
        private bool replaceAppFailed = false;

        #endregion

        #region ctor

        /// <summary>
        /// userExecute is kept in UserExecute; LoadAsync shows the form right away only when it is
        /// true and there is more than one part.
        /// </summary>
        public FrmUpdate(List<FileManagement_Parts> fileManagement_Parts, bool userExecute)
        {
            UserExecute = userExecute;
            this.fileManagement_Parts = fileManagement_Parts;
            InitializeComponent();
            // Type.GetType("Mono.Runtime") is non-null only under Mono. This has to come after
            // InitializeComponent, because FitLayoutToMono moves controls created there.
            if (Type.GetType("Mono.Runtime") != null) FitLayoutToMono();
            // With one part the window stays invisible and borderless until UpdateFormSize sets
            // 800x600 and calls ResumeLayout, which matches the SuspendLayout below.
            if (fileManagement_Parts.Count == 1)
            {
                SuspendLayout(); // till shown: Mono loses the anchors of what it lays out at 1x1
                Size = new System.Drawing.Size(1, 1);
                Visible = false;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            }
            // The flag passed to CheckSync is true only when more than one part is updated.
            // IsBackground false makes this a foreground thread, so the process does not end
            // before CheckSync returns.
            System.Threading.Thread th = new System.Threading.Thread(new ThreadStart(() => Classes.SyncDatetime.CheckSync(fileManagement_Parts.Count > 1)));
            th.IsBackground = false;
            th.Start();
        }

        /// <summary>
        /// Mono stacks a docked Splitter and a grid above the buttons and labels laid over them, and leaves
        /// the fixed columns of a Fill grid out of view: the splitters (footers) are hidden, the grids end
        /// where the footers begin and those columns keep their width. Its larger font pushes the error
        /// count out of view: it takes the room left of its caption. Run again at the size the window is shown.
        /// </summary>
        private void FitLayoutToMono()
        {
            foreach (var splitter in new[] { splitter1, splitter2, splitter3 })
                splitter.Visible = false;
            foreach (var grid in new[] { DgProgrammes, DgRequireFiles })
            {
                grid.Dock = DockStyle.None;
                grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                // Both grids leave splitter2.Height at the bottom as room for the footer. With the
                // designer sizes, a 515-high panel and a 48-high splitter give a grid 467 high,
                // ending where the labels at y=476 begin.
                grid.Bounds = new Rectangle(0, 0, grid.Parent.Width, grid.Parent.Height - splitter2.Height);
            }
            // With AutoSizeMode None, these two columns keep their designer widths of 44 and 52,
            // and only the Fill columns share the rest.
            downloadItDataGridViewCheckBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            statusDataGridViewImageColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // Stretches LblError from x=0 up to label3.Left, which is 74 with the designer layout.
            LblError.Bounds = new Rectangle(0, LblError.Top, label3.Left, LblError.Height);
        }

        #endregion ctor

        /// <summary>
        /// Both arguments are ignored. The first event brings the window to its full size and shows
        /// it, and later events do nothing. With no await inside, the method runs synchronously.
        /// </summary>
        private async Task RequireFileInstance_OnUpdateUi(object arg1, bool arg2)
        {
            if (!uiUpdated)
            {
                uiUpdated = true;
                UpdateFormSize();
            }
        }

        #region Event

        private bool loaded;

        private void FrmUpdate_Load(object sender, EventArgs e)
        {
            // Mono raises Load again when a property change recreates the window's handle.
            if (loaded) return;
            loaded = true;
            // Registers this form as the owner for error reporting from the updater source.
            ErrorManager.Init(ENSource.Updator, this);
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    // With a single part: if the stored NextUpdateApps date is still in the
                    // future, the application panel is hidden. Then, if
                    // SettingsUtilities.UpdateFiles returns false, the session ends before any
                    // download starts.
                    if (fileManagement_Parts.Count < 2)
                    {
                        if (Utilities.GetDate(SettingsUtilities.KeyName, "NextUpdateApps") > DateTime.Now)
                        {
                            SetDeActiveUpdates();
                        }
                        if (!SettingsUtilities.UpdateFiles())
                        {
                            // BeginInvoke posts Close to the message queue, so it runs after this
                            // Load handler has returned rather than inside it.
                            BeginInvoke(new Action(Close));
                            return;
                        }
                    }
                    // LoadAsync runs on the thread pool, which is why every control change it
                    // makes goes through Invoke. The RequireFile events are subscribed right after
                    // it starts.
                    Task.Run(() => LoadAsync());
                    RequireFile.RequireFileInstance.OnUpdateUi += RequireFileInstance_OnUpdateUi;
                    RequireFile.RequireFileInstance.OnUpdate += RequireFileInstance_OnUpdate;
                }
                catch (Exception ex)
                {
                    ex.ToPerfCatch();
                }
            }
        }

        public async Task LoadAsync()
        {
            await _loadSemaphore.WaitAsync();
            try
            {
                // Cancels any spinner placement still waiting from an earlier call, so only this
                // pair moves the spinners.
                var token = GetToken();

                // Neither placement is awaited; each waits 100 ms for layout before centring its
                // spinner.
                SetSpinnerFilesLocationAsync(token);
                SetSpinnerAppsLocationAsync(token);
                // In the other cases the window is first shown by GetLastVersionAsync or by the
                // first OnUpdateUi event, both of which call UpdateFormSize.
                if (fileManagement_Parts.Count > 1 && UserExecute)
                {
                    UpdateFormSize();
                }
                // Removing each handler before adding it keeps exactly one subscription even if
                // LoadAsync runs again.
                client.DownloadProgressChanged -= Client_DownloadProgressChanged;
                client.DownloadProgressChanged += Client_DownloadProgressChanged;
                client.DownloadFileCompleted -= Client_DownloadFileCompleted;
                client.DownloadFileCompleted += Client_DownloadFileCompleted;
                autoCloseTimer.Tick -= AutoCloseTimer_Tick;
                autoCloseTimer.Tick += AutoCloseTimer_Tick;
                // FrmUpdate_FormClosing cancels every close request and routes it through
                // CloseForm, which removes this handler before it really closes.
                FormClosing -= FrmUpdate_FormClosing;
                FormClosing += FrmUpdate_FormClosing;

                // Not awaited, so the per-part version lookups run alongside the required-file
                // fetch below.
                GetLastVersionAsync();
                await RequireFile.GetRequireFilesAsync(GenerateInternetUpdateItems(fileManagement_Parts));
                await SetSpinnerFilesVisibleAsync(false);
                // With an empty file list, CloseForm is called; its prompt appears only if an
                // application update or some file is still pending.
                if (!RequireFile.Files.Any())
                {
                    CloseForm();
                }
                FillRequireFileGridAsync();
                var tasks = new List<Task>();

                // Sliding window: once 200 downloads are in flight, the first to finish is awaited
                // and dropped before the next one starts. With 250 files, 50 starts each wait for
                // a slot.
                int maxParalelDownloads = 200;
                foreach (var file in RequireFile.Files)
                {
                    if (tasks.Count >= maxParalelDownloads)
                    {
                        tasks.Remove(await Task.WhenAny(tasks));
                    }
                    tasks.Add(file.DownloadAsync(10));
                }
                // Not awaited; completion is judged by the polling loop below.
                _ = Task.WhenAll(tasks);
                int totlaDelayed = 0;
                // Polls once a second, at most 100 times (about 100 s), while not every file has
                // succeeded. It returns early with HasUpdate true as soon as any file is failed or
                // isUpdate, and then skips the countdown restart.
                while (RequireFile.CountSuccess != RequireFile.Count && totlaDelayed < 100)
                {
                    if (RequireFile.Files?.Where(p => p.DownloadSt == EnDownloadStatus.failed ||
                                          p.DownloadSt == EnDownloadStatus.isUpdate).Count() > 0)
                    {
                        HasUpdate = true;
                        return;
                    }
                    totlaDelayed++;
                    await Task.Delay(1000);
                }
                // Reached when every file succeeded or the 100 polls ran out. Both cases restart
                // the 60-tick countdown on the UI thread and set HasUpdate to false.
                if (!isDisposed) Invoke(new Action(ResetCloseTimer));
                HasUpdate = false;
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
                HasUpdate = false;
            }
            finally
            {
                _loadSemaphore.Release();
            }
        }

        /// <summary>
        /// Raised by RequireFile on file progress. It refreshes the file grid and the success,
        /// failure and total counts on the UI thread. line records the last step reached, for the
        /// error report.
        /// </summary>
        private async Task RequireFileInstance_OnUpdate(object sender, RequireFile e)
        {
            int line = 0;
            try
            {
                if (isDisposed) return;
                // Invoke needs a window handle to marshal to, which a form still hidden at 1x1 may
                // not have yet.
                if (!this.IsHandleCreated) this.CreateHandle();

                line = 2;
                if (isDisposed) return;
                line = 3;
                // Invoke blocks this caller until the UI thread has run the delegate.
                Invoke(new Action(() =>
                {
                    try
                    {
                        if (isDisposed) return;
                        // false means only the values are re-read; the row schema is kept.
                        requireFileBindingSource.ResetBindings(false);
                        line = 4;
                        LblError.Text = Utilities.ConvertToPersian(RequireFile.CountFailed.ToString());
                        line = 5;
                        LblSuccess.Text = Utilities.ConvertToPersian(RequireFile.CountSuccess.ToString());
                        line = 6;
                        LblFilesCount.Text = "بروزرسانی " + Utilities.ConvertToPersian(RequireFile.CountSuccess.ToString()) + " از " + Utilities.ConvertToPersian(RequireFile.Count.ToString());
                        line = 7;

                        // While any file is still pending, each update restarts the countdown at
                        // 60, so the form cannot auto-close in the middle of downloading.
                        if (RequireFile.CountSuccess != RequireFile.Count)
                        {
                            ResetCloseTimer();
                        }
                        line = 8;
                    }
                    catch (Exception ex)
                    {
                        ex.ToPerfCatch($"Line:{line}");
                    }
                }));
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }

        /// <summary>
        /// When an application download ends with an error and no update run is active, another
        /// DownloadFiles pass is started over the items that are still ticked.
        /// </summary>
        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null && !appUpdateingRun)
            {
                DownloadFiles();
            }
        }

        private void FrmUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close request is cancelled here and handled by CloseForm, which may ask the
            // user first.
            e.Cancel = true;
            CloseForm();
        }

        #endregion

        #region Minie Methods

        /// <summary>
        /// One WebClient serves all application downloads, one after another. Its progress and
        /// completion events are wired in LoadAsync.
        /// </summary>
        private WebClient client = new WebClient();
        /// <summary>
        /// A WinForms timer, so ticks arrive on the UI thread once a second. It starts disabled
        /// until ResetCloseTimer starts it.
        /// </summary>
        private Timer autoCloseTimer = new Timer { Enabled = false, Interval = 1000 };
        /// <summary>
        /// Seconds left before auto-close. 60 means the countdown has not begun.
        /// </summary>
        private int counter = 60;

        private void AutoCloseTimer_Tick(object sender, EventArgs e)
        {
            // The tick after counter reaches 0 closes the form, about 61 ticks after a reset to
            // 60. With nothing pending, CloseForm closes without asking.
            if (counter == 0)
            {
                CloseForm();
            }

            // If work becomes pending after the countdown began, the caption is restored and
            // counter goes back to 60. The timer keeps ticking, but with counter at 60 and work
            // pending neither branch runs. Example: at 57 a file goes pending, then ticks idle
            // until every file has succeeded, and counting restarts at 59.
            if (counter != 60 && (appUpdateingRun || RequireFile.Count != RequireFile.CountSuccess))
            {
                StopAutoCloseTimer();
                counter = 60;
            }
            else if (!appUpdateingRun && RequireFile.Count == RequireFile.CountSuccess)
            {
                // First tick after everything succeeded: 60 becomes 59 and the exit button shows
                // the remaining seconds.
                counter--;
                UpdateBtnExitUi();
            }
        }

        /// <summary>
        /// Writes the remaining seconds into the exit button caption, with the digits passed
        /// through Utilities.ConvertToPersian.
        /// </summary>
        private void UpdateBtnExitUi()
        {
            try
            {
                if (isDisposed) return;
                if (!this.IsHandleCreated) this.CreateHandle();
                Invoke(new Action(() =>
                {
                    try
                    {
                        if (isDisposed) return;
                        BtnExit.Text = "(" + Utilities.ConvertToPersian(counter.ToString()) + ") خروج";
                    }
                    catch (Exception ex)
                    {
                        ex.ToPerfCatch();
                    }
                }));
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }

        /// <summary>
        /// Only restores the plain exit caption; it does not change the timer or counter.
        /// </summary>
        private void StopAutoCloseTimer()
        {
            try
            {
                if (!this.IsHandleCreated) this.CreateHandle();
                Invoke(new Action(() =>
                {
                    try
                    {
                        BtnExit.Text = "خروج";
                    }
                    catch (Exception ex)
                    {
                        ex.ToPerfCatch();
                    }
                }));
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }

        /// <summary>
        /// Called on the UI thread (via Invoke in LoadAsync and inside the OnUpdate delegate). Stop
        /// then Start restarts the interval, so the first countdown tick is a full second away.
        /// </summary>
        private void ResetCloseTimer()
        {
            using var monitor = new PerfMonitor();
            try
            {
                autoCloseTimer.Stop();
                counter = 60;
                autoCloseTimer.Start();
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }

        /// <summary>
        /// Turns the hidden 1x1 borderless window into a normal, sizable 800x600 window. It checks
        /// Control.IsDisposed before marshalling and the isDisposed flag inside.
        /// </summary>
        private void UpdateFormSize()
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }
                if (!this.IsHandleCreated) this.CreateHandle();

                this.Invoke(new Action(() =>
                {
                    try
                    {
                        if (isDisposed) return;
                        Size = new System.Drawing.Size(800, 600);
                        Visible = true;
                        WindowState = FormWindowState.Normal;
                        FormBorderStyle = FormBorderStyle.Sizable;
                        // Matches the SuspendLayout taken in the constructor for the single-part
                        // case.
                        ResumeLayout();
                        // The Mono fit runs again here because the grid bounds depend on the panel
                        // sizes at the size the window is shown.
                        if (Type.GetType("Mono.Runtime") != null) FitLayoutToMono();
                        // last: Mono recreates the handle here and leaves the old windows where they were
                        ShowInTaskbar = true;
                    }
                    catch (Exception ex)
                    {
                        ex.ToPerfCatch();
                    }
                }));
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }

        private void CloseForm()
        {
            // A running application update, or any file not yet successful, triggers a Yes/No
            // warning. Any answer other than Yes keeps the form open.
            if (appUpdateingRun || RequireFile.Count != RequireFile.CountSuccess)
            {
                var result = MessageBox.Show(
                                "برنامه در حال بروز رسانی فایل ها و برنامه ها می باشد.\r\n آیا میخواهید خارج شوید؟", "هشدار",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                if (result != DialogResult.Yes) return;
            }

            // Without this, the Close below would be cancelled again by FrmUpdate_FormClosing and
            // would loop back into CloseForm.
            FormClosing -= FrmUpdate_FormClosing;
            CloseForm_();

        }

        /// <summary>
        /// Closes through Invoke, so timer, background and UI callers all reach Close on the UI
        /// thread.
        /// </summary>
        private void CloseForm_()
        {
            try
            {
                if (!this.IsHandleCreated) this.CreateHandle();
                Invoke(new Action(() =>
                {
                    try
                    {
                        Close();
                    }
                    catch (Exception ex)
                    {
                        ex.ToPerfCatch();
                    }
                }));
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }

        /// <summary>
        /// Given to the constructor. Together with a part count above 1, it makes LoadAsync show
        /// the window immediately.
        /// </summary>
        public bool UserExecute { get; private set; }

        /// <summary>
        /// Backing list for the application grid. CellClick, DownloadFiles and UpdateDgApps all use
        /// a row's position here as its index.
        /// </summary>
        private List<NewAppVersion> appVersions = new List<NewAppVersion>();

        /// <summary>
        /// Null until LoadAsync ends. True when it stops early on a failed or isUpdate file; false
        /// after the poll loop or after an exception.
        /// </summary>
        public bool? HasUpdate { get; private set; }

        /// <summary>
        /// Awaits the version API once per part, in order. A row is added only for a Success
        /// response with a non-empty VersionTXT that NewAppVersion.IsOffered accepts for the
        /// current part count. Each new row starts with the pending image.
        /// </summary>
        private async Task GetLastVersionAsync()
        {
            try
            {
                foreach (var part in fileManagement_Parts)
                {
                    var versionResult = await WebFileManagement.GetLastVersionByPartFromApi(part);

                    if (versionResult?.ResponseStatus == ResponseStatus.Success)
                    {
                        if (!string.IsNullOrEmpty(versionResult.Data?.VersionTXT))
                        {
                            if (NewAppVersion.IsOffered(versionResult.Data, fileManagement_Parts.Count))
                            {
                                try
                                {
                                    appVersions.Add(new NewAppVersion
                                    {
                                        Name = part.GetDisplay(),
                                        FileData = versionResult.Data,
                                        Status = Resources.pending,
                                        Version = versionResult.Data.VersionTXT
                                    });
                                }
                                catch (Exception ex)
                                {
                                    // A failure building one row is reported with that part and
                                    // does not stop the loop.
                                    ex.ToPerfCatch($"Item:{part.ToStringJson()}");
                                }
                            }
                        }
                    }
                }
                SetSpinnerAppsVisible(false);
                // No offered versions: the application panel is hidden and the file grid is left
                // to fill the window.
                if (!appVersions.Any())
                {
                    appUpdateingRun = false;
                    SetDeActiveUpdates();
                }
                FillNewAppGrid(appVersions);
                // The window is shown even when no versions were found, because the file grid
                // still has to be visible.
                UpdateFormSize();
            }
            catch (SoapException)
            {
                // SOAP and network failures hide the spinner and the application panel without
                // reporting. Any other exception is reported, and the spinner stays visible.
                SetSpinnerAppsVisible(false);
                appUpdateingRun = false;
                SetDeActiveUpdates();
            }
            catch (WebException)
            {
                SetSpinnerAppsVisible(false);
                appUpdateingRun = false;
                SetDeActiveUpdates();
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }

        /// <summary>
        /// Rebinds the application grid to a sortable list built from appVersions, on the UI
        /// thread.
        /// </summary>
        private void FillNewAppGrid(List<NewAppVersion> appVersions)
        {
            try
            {
                if (isDisposed)
                {
                    return;
                }
                if (!this.IsHandleCreated) this.CreateHandle();
                Invoke(new Action(() =>
                {
                    try
                    {
                        newAppVersionBindingSource.DataSource = appVersions.ToSortableBindingList();
                    }
                    catch (Exception ex)
                    {
                        ex.ToPerfCatch();
                    }
                }));
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }

        /// <summary>
        /// No await inside, so this runs synchronously; the caller's await completes immediately.
        /// </summary>
        private async Task SetSpinnerFilesVisibleAsync(bool isVisable)
        {
            try
            {
                if (isDisposed)
                {
                    return;
                }
                if (!this.IsHandleCreated) this.CreateHandle();
                Invoke(new Action(() =>
                {
                    try
                    {
                        if (isDisposed)
                        {
                            return;
                        }
                        PicFiles.Visible = isVisable;
                    }
                    catch (Exception ex)
                    {
                        ex.ToPerfCatch();
                    }
                }));
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }

        /// <summary>
        /// Shows or hides the application spinner on the UI thread, and does nothing once closing
        /// has begun.
        /// </summary>
        private void SetSpinnerAppsVisible(bool isVisable)
        {
            try
            {
                if (isDisposed)
                {
                    return;
                }
                if (!this.IsHandleCreated) this.CreateHandle();
                Invoke(new Action(() =>
                {
                    try
                    {
                        if (isDisposed)
                        {
                            return;
                        }
                        PicApp.Visible = isVisable;
                    }
                    catch (Exception ex)
                    {
                        ex.ToPerfCatch();
                    }
                }));
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }

        #endregion Minie Methods

        #region Error Functions

        /// <summary>
        /// Each call cancels the previous source, so earlier spinner placements still in their 100
        /// ms delay throw OperationCanceledException and skip their move.
        /// </summary>
        private CancellationToken GetToken()
        {
            _Token?.Cancel();
            _Token = new CancellationTokenSource();
            return _Token.Token;
        }

        private CancellationTokenSource _Token;

        /// <summary>
        /// After 100 ms the files spinner is centred in Panel2 with integer division. Example: a
        /// 376x515 panel and a 34-pixel picture give (188-17, 257-17) = (171, 240).
        /// </summary>
        private async Task SetSpinnerFilesLocationAsync(CancellationToken token)
        {
            try
            {
                await Task.Delay(100, token);
                this.Invoke(new Action(() =>
                {
                    try
                    {
                        PicFiles.Location = new Point(SpContainer.Panel2.Width / 2 - PicFiles.Width / 2, SpContainer.Panel2.Height / 2 - PicFiles.Height / 2);
                    }
                    catch (Exception ex)
                    {
                        ex.ToPerfCatch();
                    }
                }));
            }
            catch (System.OperationCanceledException)
            { }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }

        /// <summary>
        /// Same as the files spinner, but in Panel1. Example: a 390x515 panel gives (195-17,
        /// 257-17) = (178, 240). It also returns early once closing has begun.
        /// </summary>
        private async Task SetSpinnerAppsLocationAsync(CancellationToken token)
        {
            int line = 0;
            try
            {
                line = 1;
                await Task.Delay(100, token);
                if (isDisposed)
                {
                    return;
                }
                line = 2;
                Invoke(new Action(() =>
                {
                    try
                    {
                        if (this.IsDisposed)
                        {
                            return;
                        }
                        line = 3;
                        PicApp.Location = new Point(SpContainer.Panel1.Width / 2 - PicApp.Width / 2, SpContainer.Panel1.Height / 2 - PicApp.Height / 2);
                        line = 4;
                    }
                    catch (Exception ex)
                    {
                        ex.ToPerfCatch($"Line:{line}");
                    }
                }));
            }
            catch (System.OperationCanceledException)
            { }
            catch (Exception ex)
            {
                ex.ToPerfCatch($"Line:{line}");
            }
        }

        #endregion Error Functions

        /// <summary>
        /// Waits 100 ms, then binds the file grid to a sortable list built from RequireFile.Files
        /// on the UI thread. LoadAsync does not await it.
        /// </summary>
        private async Task FillRequireFileGridAsync()
        {
            try
            {
                await Task.Delay(100);
                if (isDisposed) return;
                if (!this.IsHandleCreated) this.CreateHandle();
                Invoke(new Action(() =>
                {
                    try
                    {
                        requireFileBindingSource.DataSource = RequireFile.Files.ToSortableBindingList(); 
                    }
                    catch (Exception ex)
                    {
                        ex.ToPerfCatch();
                    }
                }));

            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }
        /// <summary>
        /// Makes one InternetUpdate per part, then lets CheckStimulVersion append Stimul or
        /// StimulOld entries. Any failure yields an empty list.
        /// </summary>
        public static List<InternetUpdate> GenerateInternetUpdateItems(IEnumerable<FileManagement_Parts> parts)
        {
            try
            {
                var ret = new List<InternetUpdate>();
                foreach (var item in parts)
                {
                    ret.Add(new InternetUpdate { Source = item });
                }

                CheckStimulVersion(ret);

                return ret;
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
                return new List<InternetUpdate>();
            }
        }

        /// <summary>
        /// Checks three local executables in turn, each paired with a part in Program.parts rather
        /// than the list passed in. If a file is at or above its threshold and its part is present,
        /// Stimul is added and the method returns. A lower non-zero version adds StimulOld and
        /// moves on; 0 adds nothing. Example: older Accounting and TimeAttendance builds give two
        /// StimulOld entries.
        /// </summary>
        public static void CheckStimulVersion(List<InternetUpdate> ret)
        {
            try
            {
                decimal localVersion = Utilities.LocalFileVersionInt("TelvebexPardaz.exe");

                if (localVersion >= 50500000)
                {
                    if (Program.parts.Count(w => w == FileManagement_Parts.Accounting) > 0)
                    {
                        ret.Add(new InternetUpdate { Source = FileManagement_Parts.Stimul });
                        return;
                    }
                }
                else if (localVersion != 0)
                {
                    if (Program.parts.Count(w => w == FileManagement_Parts.Accounting) > 0)
                        ret.Add(new InternetUpdate { Source = FileManagement_Parts.StimulOld });
                }

                localVersion = Utilities.LocalFileVersionInt("Hozor.exe");

                if (localVersion >= 60005000)
                {
                    if (Program.parts.Count(w => w == FileManagement_Parts.TimeAttendance) > 0)
                    {
                        ret.Add(new InternetUpdate { Source = FileManagement_Parts.Stimul });
                        return;
                    }
                }
                else if (localVersion != 0)
                {
                    if (Program.parts.Count(w => w == FileManagement_Parts.TimeAttendance) > 0)
                        ret.Add(new InternetUpdate { Source = FileManagement_Parts.StimulOld });
                }

                localVersion = Utilities.LocalFileVersionInt("TelvebexClient.exe");

                if (localVersion >= 50200000)
                {
                    if (Program.parts.Count(w => w == FileManagement_Parts.Baje) > 0)
                    {
                        ret.Add(new InternetUpdate { Source = FileManagement_Parts.Stimul });
                        return;
                    }
                }
                else if (localVersion != 0)
                {
                    if (Program.parts.Count(w => w == FileManagement_Parts.Baje) > 0)
                        ret.Add(new InternetUpdate { Source = FileManagement_Parts.StimulOld });
                }
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }

        /// <summary>
        /// Each move re-centres both spinners; the new token cancels any placement still pending.
        /// </summary>
        private void SpContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            var token = GetToken();
            SetSpinnerFilesLocationAsync(token);
            SetSpinnerAppsLocationAsync(token);
        }

        /// <summary>
        /// Only clicks in column 3 (DownloadIt) count, and header clicks (row -1) are ignored. The
        /// grid is read-only, so the tick is flipped on the bound item by negating the cell's
        /// current value.
        /// </summary>
        private void DgProgrammes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            using var monitor = new PerfMonitor();
            try
            {
                if (e.ColumnIndex != 3) return;

                if (e.RowIndex >= 0)
                    appVersions[e.RowIndex].DownloadIt = !(bool)DgProgrammes.Rows[e.RowIndex].Cells[3].Value;
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }

        /// <summary>
        /// Requires at least one ticked row. DownloadFiles is async void, so this handler returns
        /// at its first await while the downloads go on.
        /// </summary>
        private void BtnDownload_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor();
            try
            {
                if (!appVersions.Where(w => w.DownloadIt).Any())
                {
                    Program.ShowMessage("لطفا ابتدا یک برنامه جهت دانلود انتخاب نمایید", MessageBoxIcon.Stop);
                    return;
                }
                appUpdateingRun = true;
                SetBtnDownloadEnable(false);
                DownloadFiles();
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }

        /// <summary>
        /// Enables or disables the download button on the UI thread.
        /// </summary>
        private void SetBtnDownloadEnable(bool visiabiliy)
        {
            try
            {
                if(!this.IsHandleCreated) this.CreateHandle();
                Invoke(new Action(() =>
                {
                    try
                    {
                        BtnDownload.Enabled = visiabiliy;
                    }
                    catch (Exception ex)
                    {
                        ex.ToPerfCatch();
                    }
                }));
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }

        /// <summary>
        /// Downloads, checks and replaces each ticked application in turn, updating its row. async
        /// void: callers cannot await it, so every exception is handled here.
        /// </summary>
        private async void DownloadFiles()
        {
            int line = 0;
            using var monitor = new PerfMonitor();
            try
            {
                line = 1;
                // Incremented in the finally for every item, skipped ones included, so it always
                // equals the item's position in appVersions.
                short index = 0;
                foreach (var item in appVersions)
                {
                    line = 2;
                    try
                    {
                        line = 3;

                        if (!item.DownloadIt)
                        { continue; }
                        line = 4;
                        UpdateAppName(item.Name);
                        line = 5;
                        string TempLocal = Path.Combine(Application.StartupPath, "TempDownload", item.FileData.FileName);
                        // A FileName that resolves outside TempDownload, such as one starting with
                        // "..\", marks the row as an error and is skipped.
                        if (!IsInsideFolder(Path.Combine(Application.StartupPath, "TempDownload"), TempLocal))
                        {
                            UpdateDgApps(index, "نام فایل نامعتبر است", Resources.error);
                            continue;
                        }
                        line = 6;
                        int localTmpVersion = Utilities.TempFileVersionInt(TempLocal);
                        line = 7;

                        // A temp file already at or above the server version is used for
                        // replacement first. After that, the temp file is deleted and downloaded
                        // again either way.
                        if (localTmpVersion >= item.FileData.Version)
                        {
                            await ReplaceApp(index, item);
                        }
                        line = 10;
                        if (File.Exists(TempLocal)) File.Delete(TempLocal);
                        line = 12;
                        // Awaited through the shared WebClient, whose progress events drive the
                        // progress bar.
                        await client.DownloadFileTaskAsync(item.FileData.FullURL, TempLocal);
                        line = 13;
                        await Task.Delay(1000);
                        line = 14;
                        long localCrc = DownloadUtilities.GetFileCrc(TempLocal);
                        // A CRC mismatch marks the row as an error, logs the URL and leaves
                        // DownloadIt set, so a later pass tries again.
                        if (localCrc != item.FileData.CRC)
                        {
                            line = 15;
                            UpdateDgApps(index, "خطا در دانلود فایل.(CRC not matched)", Resources.error);
                            line = 16;
                            WebErrorLog.ErrorLogInstance.StartLog($"Crc Not match//localCrc:{localCrc}//url:{item.FileData.FullURL}");
                            continue;
                        }
                        line = 17;
                        UpdateDgApps(index, "دانلود کامل شد", Resources.ok);
                        line = 18;
                        await ReplaceApp(index, item);
                        // ReplaceApp has already marked the row; DownloadIt stays set so the item
                        // is retried.
                        if (replaceAppFailed)
                        {
                            continue;
                        }
                        line = 19;
                        UpdateDgApps(index, "برنامه بروز شد", Resources.ok);
                        line = 20;
                        // Cleared so later passes, such as the one a download error can trigger,
                        // skip this finished item.
                        item.DownloadIt = false;
                    }
                    finally
                    { index++; }
                }
            }
            catch (Exception ex)
            {
                // An exception whose message contains the name-resolution text is dropped without
                // a report; every other one is reported with the last line reached.
                if (!ex.Message.ToLower().Contains("The remote name could not be resolved".ToLower()))
                    ex.ToPerfCatch($"line:{line}");
            }
            finally
            {
                // Runs after the loop ends, so the button comes back and the countdown may run
                // again.
                SetBtnDownloadEnable(true);
                appUpdateingRun = false;
            }
        }

        /// <summary>
        /// The root gets exactly one trailing separator, so "C:\App\TempDownload2\x" does not match
        /// the root "C:\App\TempDownload\". The comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            var root = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Writes the message and status image onto the item at index and redraws the grid, on the
        /// UI thread.
        /// </summary>
        private void UpdateDgApps(short index, string message, Image status)
        {
            try
            {
                if (!this.IsHandleCreated) this.CreateHandle();
                this.Invoke(new Action(() =>
                {
                    try
                    {
                        var item = appVersions[index];
                        item.Message = message;
                        item.Status = status;
                        DgProgrammes.Refresh();
                    }
                    catch (Exception ex)
                    {
                        ex.ToPerfCatch();
                    }
                }));
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }

        /// <summary>
        /// If a process holds the target file, a modal list of those processes is shown and
        /// replacement waits until the user closes it. The file is then replaced from the temp
        /// copy. An error result or an exception sets replaceAppFailed and marks the row.
        /// </summary>
        private async Task ReplaceApp(short index, NewAppVersion item)
        {
            int line = 0;
            using var monitor = new PerfMonitor();
            try
            {
                replaceAppFailed = false;
                line = 1;
                var lockers = LockUtilities.FindLockers(Path.Combine(Application.StartupPath, item.FileData.FileName));
                line = 2;
                if (lockers != null && lockers.Any())
                {
                    line = 3;
                    new FrmShowLockers(item.FileData.FileName, lockers).ShowDialog();
                    line = 4;
                }
                line = 5;
                var sourceAddress = Application.StartupPath;
                line = 6;
                string TempLocal = Path.Combine(sourceAddress, "TempDownload", item.FileData.FileName);
                line = 7;

                var result = await DownloadUtilities.ReplaceFileAsync(TempLocal, item.FileData.FileName);
                line = 8;
                if (result.HasError)
                {
                    line = 9;
                    replaceAppFailed = true;
                    UpdateDgApps(index, "خطا در بازنویسی فایل " + result.ErrorMessage, Resources.error);
                    MessageBox.Show("خطا در بازنویسی فایل\r\n" + result.ErrorMessage, "خطا دسترسی به فایل", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                line = 10;
            }
            catch (Exception ex)
            {
                replaceAppFailed = true;
                UpdateDgApps(index, "خطا در جایگزین کردن فایل.Error:" + ex.Message, Resources.error);
                ex.ToPerfCatch($"Line:{line}");
            }
        }

        /// <summary>
        /// Forwards the download percentage to the progress bar.
        /// </summary>
        private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            UpdateBpBarValue(e.ProgressPercentage);
        }

        private void UpdateBpBarValue(int value)
        {
            try
            {
                if (!this.IsHandleCreated) this.CreateHandle();
                Invoke(new Action(() =>
                {
                    try
                    {
                        // ProgressBar.Value throws outside Minimum..Maximum, which default to
                        // 0..100, so the value is clamped first; for example, 120 becomes 100.
                        if (value > 100)
                        {
                            value = 100;
                        }
                        else if (value < 0)
                        {
                            value = 0;
                        }
                        PbDownloadStatus.Value = value;
                    }
                    catch (Exception ex)
                    {
                        ex.ToPerfCatch();
                    }
                }));
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }

        /// <summary>
        /// Shows the name of the application being downloaded, on the UI thread.
        /// </summary>
        private void UpdateAppName(string itemName)
        {
            try
            {
                if (!this.IsHandleCreated)
                {
                    this.CreateHandle();
                }
                Invoke(new Action(() =>
                {
                    try
                    {
                        LblAppName.Text = itemName;

                    }
                    catch (Exception ex)
                    {
                        ex.ToPerfCatch();
                    }
                }));
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }

        /// <summary>
        /// Hides the application panel, pushes the splitter to 1 and fixes it, and hides the
        /// download button. isDisposed is checked between the steps, and errors are not reported
        /// once closing has begun.
        /// </summary>
        private void SetDeActiveUpdates()
        {
            int line = 0;
            try
            {
                line = 1;
                if (isDisposed)
                {
                    return;
                }
                if (!this.IsHandleCreated)
                {
                    this.CreateHandle();
                }
                line = 2;
                Invoke(new Action(() =>
                {
                    line = 3;
                    try
                    {
                        line = 4;
                        if (isDisposed)
                        {
                            return;
                        }
                        SpContainer.Panel1.Visible = false;
                        line = 5;
                        try
                        {
                            // An exception from this one setting is swallowed so the remaining
                            // steps still run.
                            SpContainer.SplitterDistance = 1;
                        }
                        catch
                        { }
                        line = 6;
                        if (isDisposed)
                        {
                            return;
                        }
                        SpContainer.IsSplitterFixed = true;
                        line = 7;
                        if (isDisposed)
                        {
                            return;
                        }
                        BtnDownload.Visible = false;
                        line = 8;
                    }
                    catch (Exception ex)
                    {
                        if (isDisposed)
                        {
                            return;
                        }
                        ex.ToPerfCatch($"line:{line}");
                    }
                }));
            }
            catch (Exception ex)
            {
                if (isDisposed)
                {
                    return;
                }
                ex.ToPerfCatch();
            }
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        private void BtnSettings_Click(object sender, EventArgs e)
        {
            // Opens the settings dialog modally.
            new FRMSettings().ShowDialog();
        }

        /// <summary>
        /// Wired in InitializeComponent, so it runs on every close request, before
        /// FrmUpdate_FormClosing, and raises the flag that background callbacks check.
        /// </summary>
        private void FrmUpdate_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            isDisposed = true;
        }
    }
}
