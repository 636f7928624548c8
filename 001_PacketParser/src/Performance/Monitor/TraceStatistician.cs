/*
 * Collects performance samples, folds them into per-function totals and periodically sends them to
 * a monitoring service. Producers post WebPerfMonitor items to Ingester; one background loop
 * started by the constructor sums count and duration per full name. Once more than 30 seconds have
 * passed since the last send, it packages the totals with the static identity fields and sends
 * them in the background with retries. FlushAsync separately swaps out Statistics and writes its
 * rows to a CSV file. Creating an instance disposes the previous Instance, which stops that
 * instance's loop.
 */
namespace PacketParser.Performance.Monitor
{
    using Newtonsoft.Json;

    using PacketParser.Entities;

    using Serilog;

    using System;
    using System.Collections.Concurrent;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Threading.Tasks.Dataflow;


    public class TraceStatistician : IDisposable
    {
        /// <summary>
        /// Points at the most recently constructed instance.
        /// </summary>
        public static TraceStatistician Instance { get; private set; }
        public static long LKSerial { get; set; }
        public static int Version { get; set; }
        public static string VersionStr { get; set; }
        public static long AndroidIme { get; set; }
        public static string Username { get; set; }
        public static string Password { get; set; }
        public static ENSource ENSource { get; set; } = ENSource.None;
        /// <summary>The monitoring service that SendLog posts the statistics to.</summary>
        public static string MonitorUrl { get; set; } = "http://api.monitoring.example/api/monitorlogservice";
        private static int sendToNpApiInterval_seconds = 5 * 60 * 1000;
        private static DateTime _nextSendToNpApi = DateTime.Now.AddSeconds(60);
        private readonly ITraceSummaryMetrics metrics;


        [System.Xml.Serialization.XmlIgnore]
        [JsonIgnore]
        public ConcurrentDictionary<string, TraceSummary> Statistics { get; private set; } = new ConcurrentDictionary<string, TraceSummary>();

        [System.Xml.Serialization.XmlIgnore]
        [JsonIgnore]
        public BufferBlock<WebPerfMonitor> Ingester { get; private set; } = new BufferBlock<WebPerfMonitor>();
        private CancellationTokenSource _disposedToken = new CancellationTokenSource();
        private ConcurrentDictionary<string, WebPerfMonitor> _dic = new ConcurrentDictionary<string, WebPerfMonitor>();
        private DateTime _lastFlushTime = DateTime.Now;

        /// <summary>
        /// True once the token source is cancelled or set to null by Dispose, because null != false
        /// evaluates to true.
        /// </summary>
        public bool IsDisposed => _disposedToken?.Token.IsCancellationRequested != false;

        public TraceStatistician(ITraceSummaryMetrics metrics = null)
        {
            // Only one instance runs at a time: the previous one is stopped before this one takes
            // its place.
            Instance?.Dispose();
            Instance = this;
            if (metrics != null)
            {
                this.metrics = metrics;
            }
            // The token is captured before the loop starts because Dispose later sets
            // _disposedToken to null.
            var token = _disposedToken.Token;
            Task.Run(() => IngestionLoop(token));
        }


        public static int SendToNpApiInterval_seconds
        {
            get
            {
                return sendToNpApiInterval_seconds;
            }
            // Setting the interval also moves the next scheduled send to now plus the new value in
            // seconds.
            set
            {
                sendToNpApiInterval_seconds = value;
                var now = DateTime.Now;
                
                var newNext = now.AddSeconds(value);
                _nextSendToNpApi = newNext;
            }
        }

        public async Task FlushAsync()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                // An empty dictionary is swapped in first, so entries added after this point go to
                // the next flush and not to this file.
                var current = Statistics;
                Statistics = new ConcurrentDictionary<string, TraceSummary>();

                #region Performance Monitoring
                try
                {
                    var baseDir = Path.Combine(".", "Monitor");
                    if (!Directory.Exists(baseDir))
                    {
                        Directory.CreateDirectory(baseDir);
                    }

                    var exitingFiles = Directory.GetFiles(baseDir)?.ToList() ?? new System.Collections.Generic.List<string>();

                    // Files in the Monitor folder that were created more than seven days ago are
                    // deleted; a failed delete is ignored.
                    foreach (var filePath in exitingFiles)
                    {
                        var fileInfo = new FileInfo(filePath);
                        if (fileInfo.CreationTime < DateTime.Now.AddDays(-7))
                        {
                            try
                            {
                                File.Delete(filePath);
                            }
                            catch
                            {
                            }
                        }
                    }

                    // Named from the local date and time parts without zero padding.
                    var fileName = $"{DateTime.Now.Year}_{DateTime.Now.Month}_{DateTime.Now.Day} {DateTime.Now.Hour}_{DateTime.Now.Minute}_{DateTime.Now.Second}.csv";

                    var fileContent = new System.Collections.Generic.List<string>
                        {
                        "caller,count,duration(ms)"
                        };
                    // One CSV row per summary under the header: function name, call count and
                    // summed elapsed time.
                    fileContent.AddRange(
                        current.ToList()
                            .Select(p => $"{p.Value.FuntionName},{p.Value.Count},{p.Value.ElapsedSum}").ToArray());

                    File.WriteAllLines(Path.Combine(baseDir, fileName), fileContent);
                }
                catch (System.Exception e)
                {
                    Log.Error(e, "");
                }
                #endregion

            }
            catch (System.Exception)
            {
            }
        }


        private async Task IngestionLoop(CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                try
                {
                    if (token.IsCancellationRequested)
                    {
                        break;
                    }

                    // Waits for the next sample; cancellation from Dispose surfaces as
                    // OperationCanceledException and ends the loop.
                    var monitoring = await Ingester.ReceiveAsync(token);
                    token.ThrowIfCancellationRequested();

                    // Samples with the same FullName accumulate into one entry that starts at a
                    // count of zero.
                    _dic.TryGetValue(monitoring.FullName, out var jaegerMonitor);
                    if (jaegerMonitor == null)
                    {
                        jaegerMonitor = new WebPerfMonitor(monitoring.FuncName) { ClassName = monitoring.ClassName, ExcuteCount = 0 };
                        _dic.TryAdd(monitoring.FullName, jaegerMonitor);
                    }

                    jaegerMonitor.ExcuteCount += monitoring.ExcuteCount;
                    jaegerMonitor.Duration += monitoring.Duration;

                    // Math.Abs makes the 30-second check fire on elapsed time in either direction,
                    // including after the clock is set backwards.
                    if (Math.Abs(_lastFlushTime.Subtract(DateTime.Now).TotalSeconds) > 30)
                    {
                        _lastFlushTime = DateTime.Now;
                        var log = new PerfMonitorStandard()
                        {
                            Monitors = _dic.Values.ToList(),
                            AndroidIme = AndroidIme,
                            Source = ENSource,
                            LkSerial = LKSerial,
                            Version = Version,
                            MonitorVersion = 3,
                            Username = Username,
                            Password = Password,
                            VersionName = VersionStr
                        };
                        // The snapshot list is taken before clearing, and only this loop changes
                        // _dic, so each send covers the samples since the previous send and the
                        // next batch starts empty.
                        _dic.Clear();
                        // Sending runs off the loop, so a slow or retrying post does not hold up
                        // ingestion.
                        Task.Run(() => SendLog(log));
                    }
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error(ex, "Error while updating trace statistics");
                }
            }
        }

        /// <summary>
        /// On failure it waits five minutes and calls itself with one fewer retry, so the default
        /// of 10 allows up to 11 attempts with about 50 minutes of waiting; after the last failure
        /// the error is logged.
        /// </summary>
        private async Task SendLog(PerfMonitorStandard monitorLog, int retrycount = 10)
        {
            try
            {
                string uri = null;
                
                uri = MonitorUrl;
                
                await HttpHelpers.PostStreamAsync(monitorLog, uri);
                monitorLog.Dispose();
            }
            catch (Exception e)
            {
                if (retrycount > 0)
                {
                    await Task.Delay(1000 * 60 * 5);
                    await SendLog(monitorLog, retrycount - 1);
                }
                else
                {
                    Log.Error(e, "");
                }
            }
        }

        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            // Cancel comes before Dispose so the loop's pending ReceiveAsync is woken; completing
            // Ingester then makes later posts to it be declined.
            _disposedToken?.Cancel();
            _disposedToken?.Dispose();
            _disposedToken = null;
            Ingester?.Complete();
        }
    }
}
