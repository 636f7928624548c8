/*
 * Watches the gap between the client clock and the server time received at login. On login, the
 * server time seeds both stored times. A one-off check then raises OnMismatch if the clocks differ
 * by more than five minutes. After that, a timer calls DateChange every minute to raise
 * OnDateChange once the stored time is a day or more away from the local clock. Dispose detaches
 * all handlers.
 */
using System;
using System.Threading;

namespace PacketParser.EventArgs
{
    using System.Threading.Tasks;
    using Entities;
    using Entities.Interfaces;

    public class DateTimeManager : INpDisposable
    {
        private Timer _timerDialed;
        /// <summary>
        /// Overwritten by the login handler before CheckDateTime first reads it.
        /// </summary>
        private DateTime _serverDateTime = DateTime.Now;
        public delegate void DateTimeManagerEventHandler(object sender, DateTime lastDateTime);

        public event DateTimeManagerEventHandler? OnDateChange;
        public event DateTimeManagerEventHandler? OnMismatch;
        /// <summary>
        /// Holds the server time from login; it is the value passed to both events.
        /// </summary>
        private DateTime _curDateTime;
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Any exception, including one from a missing UserInfo, is caught and handed to
        /// WebErrorLog.ErrorLogInstance.StartLog, so it does not reach the caller.
        /// </summary>
        private async Task Instance_OnLoginResponse(object arg1, LoginResponseEventArgs arg2)
        {
            using var _jaegerMonitor = new JaegerMonitor();
            try
            {
                _serverDateTime = arg2.UserInfo.CurrentServerTime;
                _curDateTime = arg2.UserInfo.CurrentServerTime;
                CheckDateTime();
                var autoEvent = new AutoResetEvent(false);
                // The first tick comes after one second, then every 60000 ms; DateChange signals
                // the state object so this handler can return.
                _timerDialed = new Timer(DateChange, autoEvent, 1000, 60000);
                autoEvent.WaitOne();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void CheckDateTime()
        {
            // Both sides go through UTC so the two times share one base. Example: server 12:10 and
            // client 12:00 give 10 minutes, which is above 5, so OnMismatch fires; a 5-minute gap
            // does not.
            TimeSpan span = _serverDateTime.ToUniversalTime() - DateTime.Now.ToUniversalTime();
            if (Math.Abs(span.TotalMinutes) > 5)
            {
                OnMismatch?.Invoke(this, _curDateTime);
            }
        }

        private void DateChange(Object stateInfo)
        {
            (stateInfo as AutoResetEvent)?.Set();
            // Example: 25 hours after login the span is about minus one day, Days is -1, its
            // absolute value 1 is above 0, and OnDateChange fires; under 24 hours Days is 0 and
            // nothing happens.
            TimeSpan span = _curDateTime.ToUniversalTime() - DateTime.Now.ToUniversalTime();
            if (Math.Abs(span.Days) > 0)
            {
                OnDateChange?.Invoke(this, _curDateTime);
            }
        }

        public void Dispose()
        {
            try
            {
                // The flag is set before the handlers are cleared, so a repeated call returns at
                // once.
                if (IsDisposed) return;
                IsDisposed = true;
                _timerDialed?.Dispose();
                _timerDialed = null;
                if (OnDateChange != null)
                {
                    OnDateChange = null;
                }

                if (OnMismatch != null)
                {
                    OnMismatch = null;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

        }


    }
}
