/*
 * Collects diagnostics in three ways. InternalLogger writes an exception to a new file under local
 * application data, at most once every five minutes. DebugLoger is a single shared instance that,
 * once init turns debug-only off, appends messages to a daily file and posts them as JSON over
 * HTTP with retries. A PerfMonitor times a span of code from construction to Dispose and folds its
 * numbers into a static buffer keyed by class and function name. A background loop then hands that
 * buffer to OnBufferFull subscribers on the shared PerfMonitorInstance.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
#if DUPLICATE_OF_001 // 001 builds its own InternalLogger
    public class InternalLogger
    {
        /// <summary>
        /// Starts far enough in the past that the first call always passes the five-minute
        /// throttle.
        /// </summary>
        private static DateTime _LastError = DateTime.Now.AddMinutes(-2000);

        public static void logException(Exception ex, string description = "", [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            try
            {
                // Any error reported within five minutes of the last written one is dropped, not
                // queued.
                if (DateTime.Now.Subtract(InternalLogger._LastError).TotalMinutes < 5) //time betwwen two errors report
                    return;
                InternalLogger._LastError = DateTime.Now;


                string lP = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

                if (Directory.Exists(lP) == false)
                    Directory.CreateDirectory(lP);

                // Each report gets a fresh GUID file name, so reports never overwrite each other.
                lP = Path.Combine(lP, System.Guid.NewGuid().ToString() + ".txt");

                File.WriteAllText(lP, @ex.Message + "\r\n__________________\r\n" + @ex.StackTrace.ToString());

            }
            catch (Exception e)
            {
                var tmpS = e.Message;
            }
        }
    }
#endif

    public class DebugLoger
    {
        /// <summary>
        /// Defaults to true, so nothing is sent until init is called with DebogOnly false. Because
        /// the field is static, the last init call wins.
        /// </summary>
        private static bool debugonly = true;

        private string logDir;
        private ENSource enSource;

        private DebugLoger()
        {
        }
        /// <summary>
        /// The nested holder's static readonly field creates the one instance on first access.
        /// </summary>
        public static DebugLoger DebugLogerInstance => Nested.Instance;

        /// <summary>
        /// An empty logDir skips the file copy, but the HTTP post still happens.
        /// </summary>
        public void init(ENSource enSource, bool DebogOnly, string logDir = "")
        {
            this.logDir = logDir;
            this.enSource = enSource;
            debugonly = DebogOnly;
        }

        public async Task SendMessage([CallerMemberName] string memberName = "", params string[] messages)
        {
            // Each message goes on its own line after the caller name. With one string argument,
            // the call below binds to the private SendMessage(string), since it needs no default
            // or params arguments.
            var msg = "FuncName:" + memberName + "\r\n";
            foreach (var inp in messages)
            {
                msg += inp + "\r\n";
            }
            await SendMessage(msg);
        }

        /// <summary>
        /// A timeout or web error calls send again with tryCount plus one. Once tryCount passes 10
        /// the method returns, so at most 11 posts are tried.
        /// </summary>
        private async Task send(string Message, short tryCount = 0)
        {
            try
            {
                if (tryCount > 10)
                    return;
                // The file is appended only on attempts 0 and 1, so later retries post without
                // writing again. The file name is year_month_day without zero padding.
                if (logDir != "" && tryCount < 2)
                {
                    if (!Directory.Exists(logDir))
                    {
                        Directory.CreateDirectory(logDir);
                    }
                    File.AppendAllText(Path.Combine(logDir, $"{DateTime.Now.Year}_{DateTime.Now.Month}_{DateTime.Now.Day}.txt"), Message + "\r\n+++++++++++++++++++++++");
                }
                var request = (HttpWebRequest)WebRequest.Create("http://logs.example/api/CtrlReciveMsg/");
                // Multiplies the current timeout by 2 + tryCount. With HttpWebRequest's default of
                // 100000 ms, that is 200 s on the first try and 500 s on the fourth.
                request.Timeout *= 2 + tryCount;
                request.ContentType = "application/json";
                request.Method = "POST";
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    // JsonConvert.ToString quotes and escapes each value, so the hand-built body
                    // stays valid JSON for any message text.
                    var json = "{\"EnSource\":" + JsonConvert.ToString(enSource.ToString()) + ",\"Message\":" + JsonConvert.ToString(Message) + "}";

                    streamWriter.Write(json);
                    streamWriter.Flush();
                    streamWriter.Close();
                }
                // An error status here raises WebException, which leads to a retry.
                using (var httpResponse = (HttpWebResponse)request.GetResponse())
                {
                }
            }
            catch (TimeoutException)
            {
                tryCount++;
                await send(Message, tryCount);
            }
            catch (WebException)
            {
                tryCount++;
                await send(Message, tryCount);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// The work runs on the thread pool and the caller gets no Task back. Failures show up only
        /// as console output.
        /// </summary>
        public void SendMessage(string Message, [CallerMemberName] string memberName = "")
        {
            Task.Run(() =>
          {
              return SendMessage("FuncName:" + memberName + "\r\n" + Message);
          });
        }

        private async Task SendMessage(string Message)
        {
            try
            {
                // This flag is the only gate on sending. While it is true, messages are neither
                // posted nor written to the file.
                if (!debugonly)
                {
                    await send(Message);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public async Task SendMessageAsync([CallerMemberName] string memberName = "", params string[] messages)
        {
            var msg = "FuncName:" + memberName + "\r\n";
            foreach (var inp in messages)
            {
                msg += inp + "\r\n";
            }
            await SendMessage(msg);
        }

        public async Task SendMessageAsync(string Message, [CallerMemberName] string memberName = "")
        {
            await SendMessage("FuncName:" + memberName + "\r\n" + Message);
        }

        private class Nested
        {
            public static readonly DebugLoger Instance = new DebugLoger();
        }
    }

    /// <summary>
    /// Each instance measures one span: construct it, run the timed work, then call Dispose once.
    /// </summary>
    public class PerfMonitor : WebPerfMonitor
    {
        /// <summary>
        /// OnBufferFull handlers must subscribe on this instance, since ResetBuffer raises the
        /// event only from it.
        /// </summary>
        public static PerfMonitor PerfMonitorInstance => NestedPerfMonitor.PerfMonitorInstance;

        /// <summary>
        /// Shared by all threads, with one aggregated entry per ClassName + FuncName key.
        /// </summary>
        private static ConcurrentDictionary<string, PerfMonitor> buffer = new ConcurrentDictionary<string, PerfMonitor>();
        public static bool IsAvtive = false;


        /// <summary>
        /// SendCount is compared with the number of distinct keys, not calls. SendDelay is in
        /// minutes.
        /// </summary>
        internal static int SendCount = 500;
        internal static int SendDelay = 10;
        private static DateTime LastSend = DateTime.Now;

        public event Func<object, PerfMonitorEventArg, Task> OnBufferFull;
        private Stopwatch ManualFinilizeTimer = new Stopwatch();

        private bool isDisposed;

        /// <summary>
        /// Dispose completes this so the watchdog in TimeOutTaskAsync stops waiting.
        /// </summary>
        private TaskCompletionSource<bool> _taskCompleted = new TaskCompletionSource<bool>();

        /// <summary>
        /// Holds the running flush loop. Null means none is running, and the next Dispose starts
        /// one.
        /// </summary>
        static Task _resetBuffer = null;
        private class NestedPerfMonitor
        {
            internal static readonly PerfMonitor PerfMonitorInstance = new PerfMonitor(false);
        }

        /// <summary>
        /// Builds an instance with no watchdog and no running stopwatch. It is used for the shared
        /// instance and for buffer entries.
        /// </summary>
        private PerfMonitor(bool alakiForSingleTon)
        {
        }


        public PerfMonitor([CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "")
        {
            try
            {
                // When monitoring is off nothing starts, so a later Dispose records a Duration of
                // 0.
                if (!IsAvtive)
                    return;

                // Starts the 60-second watchdog in the background without waiting on it.
                Task.Run(async () =>
                {
                    return TimeOutTaskAsync();
                });

                try
                {

                    ManualFinilizeTimer.Start();
                    try
                    {
                        if (!string.IsNullOrEmpty(sourceFilePath))
                        {
                            // The class name is the file name without its extension.
                            // "C:\src\Orders.cs" splits into C:, src, Orders and cs, and "Orders"
                            // is taken. A path with two parts or fewer uses its last part.
                            var b = sourceFilePath.Split("/\\.".ToCharArray());

                            if (b != null && b.Any())
                            {
                                if (b.Count() > 2)
                                {
                                    this.ClassName = b[b.Count() - 2];
                                }
                                else
                                {
                                    this.ClassName = b[b.Count() - 1];
                                }
                            }
                        }
                        else
                        {
                            this.ClassName = "cant Get class name.path is invalid." + sourceFilePath;
                        }
                    }
                    catch
                    {
                        this.ClassName = "cant Get class name.path is invalid." + sourceFilePath;
                    }
                    this.FuncName = memberName;


                }
                catch (ThreadAbortException)
                {

                }
                catch (OperationCanceledException)
                {

                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }


            }
            catch (ThreadAbortException)
            {

            }
            catch (OperationCanceledException)
            {

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }


        private async Task TimeOutTaskAsync()
        {
            try
            {
                var timeout = Task.Delay(60000);

                // If Dispose has not completed _taskCompleted within 60 s, the span is closed here
                // with a "_TimeOut" suffix. That puts it under its own buffer key, and a later
                // Dispose by the caller returns early.
                if (await Task.WhenAny(timeout, _taskCompleted.Task) == timeout)
                {
                    this.ClassName += "_TimeOut";
                    this.Dispose("timeout!");
                }
            }
            catch (OperationCanceledException)
            {

            }
            catch (ThreadAbortException)
            {

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }

        }

        public void Dispose(string UserDescription)
        {
            try
            {
                // Whichever comes first, the caller or the watchdog, is the only one that records
                // the span.
                if (this.isDisposed)
                    return;

                this.isDisposed = true;
                this._taskCompleted.TrySetResult(true);
                this.ManualFinilizeTimer.Stop();
                this.Duration = (int)(this.ManualFinilizeTimer.Elapsed.TotalMilliseconds);
                this.UserDescription = UserDescription;
                var key = this.ClassName + this.FuncName;

                PerfMonitor per;
                lock (buffer)
                {
                // Keeps the lowest minimums and highest maximums and adds up usage and time. For
                // example, runs of 120 ms and 80 ms leave Duration 200 and ExcuteCount 2.
                if (buffer.TryGetValue(key, out per))
                {

                    if (this.MinMemory < per.MinMemory)
                        per.MinMemory = this.MinMemory;
                    if (this.MaxMemory > per.MaxMemory)
                        per.MaxMemory = this.MaxMemory;

                    if (this.Min < per.Min)
                        per.Min = this.Min;
                    if (this.Max > per.Max)
                        per.Max = this.Max;

                    per.MemoryUsage += this.MaxMemory - this.MinMemory;
                    per.Duration += this.Duration;
                    per.ExcuteCount++;
                }
                else
                {
                    per = new PerfMonitor(true)
                    {
                        MinMemory = this.MinMemory,
                        MaxMemory = this.MaxMemory,

                        Min = this.Min,
                        Max = this.Max
                    };
                    per.MemoryUsage += this.MaxMemory - this.MinMemory;
                    per.Duration += this.Duration;
                    per.ExcuteCount++;


                    per.ClassName = this.ClassName;
                    per.FuncName = this.FuncName;
                    per.UserDescription = UserDescription;
                    buffer.TryAdd(key, per);
                }
                }

                Dispose(true);
                // Starts the flush loop only if none is running.
                if (_resetBuffer == null)
                {
                    _resetBuffer = Task.Run(async () =>
                    {
                        await ResetBuffer();
                    });
                }
            }
            catch (ThreadAbortException)
            {

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }

        }

        /// <summary>
        /// Checks once a minute. When IsAvtive is false, it clears _resetBuffer and exits, so
        /// turning monitoring back on needs another Dispose to restart the loop.
        /// </summary>
        private static async Task ResetBuffer()
        {
            while (true)
            {
                if (!IsAvtive)
                {
                    _resetBuffer = null;
                    return;
                }


                try
                {
                    // Flushes when more than SendCount keys are buffered, or when more than
                    // SendDelay minutes have passed since the last flush.
                    if (buffer?.Count() > SendCount || (DateTime.Now - LastSend).TotalMinutes > SendDelay)
                    {
                        List<PerfMonitor> ain = null;
                        // The snapshot and clear happen under the lock, so the batch handed out is
                        // detached from the buffer.
                        lock (buffer)
                        {
                            LastSend = DateTime.Now;

                            ain = buffer.Select(s => s.Value).ToList();
                            buffer.Clear();

                        }


                        if (ain != null && ain.Any())
                        {
                            var evnt = PerfMonitor.PerfMonitorInstance.OnBufferFull;
                            // The handler's Task is not awaited, so the loop moves on while
                            // subscribers work on the batch.
                            evnt?.Invoke(PerfMonitor.PerfMonitorInstance, new PerfMonitorEventArg()
                            {
                                PerfMonitors = ain?.ToList()
                            });
                        }
                    }
                }
                catch (ThreadAbortException)
                {
                    _resetBuffer = null;
                    return;
                }
                catch (OperationCanceledException)
                {
                    _resetBuffer = null;
                    return;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    _resetBuffer = null;
                    return;
                }
                finally
                {
                    // The finally also runs on the return paths, so even an exiting loop waits a
                    // minute before its Task completes.
                    await Task.Delay(60000);
                }
            }
        }



        public void Dispose()
        {
            Dispose("");
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                base.Dispose();
            }
        }

    }

    /// <summary>
    /// Property bag that pairs a list of WebPerfMonitor entries with source, identity and version
    /// fields. DbGuid defaults to Guid.Empty and the serial strings default to empty rather than
    /// null.
    /// </summary>
#if DUPLICATE_OF_001 // 001 builds its own PerfMonitorStandard
    public class PerfMonitorStandard
    {
        public Guid DbGuid { get; set; } = Guid.Empty;

        public ENSource Source { get; set; }

        public string CpuSerial { get; set; } = "";
        public string HardSerial { get; set; } = "";

        public long AndroidIme { get; set; }

        public long LkSerial { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public int Version { get; set; }

        public string VersionName { get; set; }

        public List<WebPerfMonitor> Monitors { get; set; }
    }
#endif
}
