/*
 * Times a using-block and posts one record to TraceStatistician.Instance.Ingester. The record
 * holds count 1, elapsed milliseconds, a class name taken from the caller's file path, and the
 * member name. The constructor does nothing unless the statistician exists, IsEnable is true and
 * ExpireDate has not passed. Otherwise it starts a stopwatch and a timer of TimeoutPeriod
 * milliseconds. The record is posted once, by whichever comes first: Dispose at the end of the
 * block, or the timer firing and disposing the monitor itself. The constructor also reports call
 * stacks deeper than 600 frames.
 */
using Serilog;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks.Dataflow;
using PacketParser.Performance.Monitor;
using Timer = System.Timers.Timer;

namespace PacketParser.Entities
{
    public class JaegerMonitor : IDisposable
    {
        #region Properties

        /// <summary>
        /// Set under _disposeLock, so the record is posted at most once even if the timer and the
        /// caller dispose at the same moment.
        /// </summary>
        private bool _isDisposed;
        private readonly object _disposeLock = new object();
        private readonly string _memberName;
        private readonly string _sourceFilePath;
        private readonly Stopwatch _elapssedTimer;
        private Timer timer;
        /// <summary>
        /// IsEnable and ExpireDate are static and shared by every monitor; switching them affects
        /// monitors already running.
        /// </summary>
        public static bool IsEnable { get; set; }
        public static DateTime ExpireDate { get; set; }
        public int TimeoutPeriod { get; }
        #endregion

        #region Constr

        public JaegerMonitor([CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "",
            int timeOutPriod = 60000)
        {
            // When disabled, the stopwatch and timer stay null, so Dispose later finds nothing to
            // stop and UpdateStatistics posts nothing.
            if (!this.GetIsEnable()) return;
            _memberName = memberName;
            _sourceFilePath = sourceFilePath;
            _elapssedTimer = Stopwatch.StartNew();
            TimeoutPeriod = timeOutPriod;
            timer = new Timer(timeOutPriod);
            this.SampleStackDepth(memberName, sourceFilePath);
            timer.Elapsed += Timer_Elapsed;
            timer.Start();
        }

        #endregion

        private bool GetIsEnable()
        {
            return TraceStatistician.Instance == null ? false : ((IsEnable && ExpireDate >= DateTime.Now));
        }

        /// <summary>
        /// Runs on a timer thread when the block outlasts TimeoutPeriod. Disposing here posts the
        /// duration measured so far, and it stops the timer so it does not fire again.
        /// </summary>
        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (_isDisposed)
                    return;
                this.CommitInternalLog();
                this.Dispose();
            }
            catch (Exception ex) { Log.Error(ex, ""); }
        }

        /// <summary>
        /// Only stacks deeper than 600 frames are reported, each frame as "Type.Method". The list
        /// goes to two error channels. The exception thrown afterwards is caught by its own catch,
        /// which logs its message with the member name and file path. So the constructor never sees
        /// an exception, and failures of the first two sends are logged the same way.
        /// </summary>
        private void SampleStackDepth(string memberName, string sourceFilePath)
        {
            StackTrace stackTrace = new StackTrace();
            if (stackTrace.FrameCount > 600)
            {
                try
                {
                    var sbr = new System.Text.StringBuilder();
                    for (int i = 0; i < stackTrace.FrameCount; i++)
                    {
                        StackFrame frame = stackTrace.GetFrame(i);
                        string methodName = "";
                        // Frames without method information add an empty line.
                        methodName = frame.HasMethod() ? frame.GetMethod().DeclaringType.FullName + "." + frame.GetMethod().Name : "";
                        sbr.AppendLine(methodName);
                    }
                    WebTelegramMessage.GetNp_ErrorHandler_bot().Sent2web("#StackCount_exceeded_to_300\r\n" + $"{sbr}");
                    WebErrorLog.Instance.StartLog("#StackCount_exceeded_to_300\r\n" + $"{sbr}", methodName: $"SampleStackDepth_{Guid.NewGuid()}");
                    throw new Exception("StackCount exceeded to 300\r\n#memberName:" + memberName + "\r\n#sourceFilePath:" + sourceFilePath);
                }
                catch (Exception Ex)
                {
                    WebErrorLog.Instance.StartLog("#StackCount_exceeded_to_300\r\n" + Ex.Message, methodName: $"SampleStackDepth_{Guid.NewGuid()}");
                }
            }
        }

        private void CommitInternalLog()
        {
        }

        #region Main_Functions

        /// <summary>
        /// Re-checks enablement when posting, so a monitor started while enabled posts nothing if
        /// monitoring was switched off or expired meanwhile. If Post returns false, the block
        /// refused the item, and only a warning is logged.
        /// </summary>
        private void UpdateStatistics()
        {
            try
            {
                if (!GetIsEnable() || _elapssedTimer==null)
                {
                    return;
                }
                    if (false == TraceStatistician.Instance.Ingester.Post(new WebPerfMonitor() { ExcuteCount = 1, Duration = Convert.ToInt32(_elapssedTimer.ElapsedMilliseconds), ClassName = PacketParser.Text.GetClassName(_sourceFilePath), FuncName = _memberName }))
                        Log.Warning("Could not post a new trace statistics");
            }
            catch (Exception ex) { Log.Error(ex, ""); }
        }

        #endregion

        /// <summary>
        /// Only the flag change is under the lock; the first caller to pass the check does the rest
        /// once. The stopwatch is stopped before UpdateStatistics, so Duration is the time up to
        /// disposal.
        /// </summary>
        public void Dispose()
        {
            try
            {
                lock (_disposeLock)
                {
                    if (_isDisposed)
                        return;

                    _isDisposed = true;
                }
                if (timer != null)
                    timer.Elapsed -= Timer_Elapsed;
                timer?.Stop();
                timer?.Dispose();
                timer = null;
                _elapssedTimer?.Stop();
                this.UpdateStatistics();
            }
            catch (Exception ex){ Log.Error(ex, ""); }
        }
    }
}
