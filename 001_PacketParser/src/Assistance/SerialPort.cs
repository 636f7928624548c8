/*
 * Wraps a System.IO.Ports.SerialPort set to 8 data bits, no parity, one stop bit and ASCII text.
 * The port is opened at construction when its name is a listed port or an existing file path.
 * Incoming text is read with ReadExisting, stripped of '?', and raised through DataRecived
 * together with the time it arrived. An optional background loop keeps the port alive: it closes
 * the port after 30 s without data, reopens it, and polls for waiting bytes every second. Errors
 * are logged rather than thrown, except for OpenPort's guards and the faulted task returned by
 * SendDataAsync.
 */
using Serilog;
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces;
using System.Text;

namespace PacketParser.Assistance
{
    public class SerialPort : INpDisposable
	{
        #region Events

        public event Func<object, Tuple<DateTime, string>, Task> DataRecived;

		#endregion

		#region Properties

		private System.IO.Ports.SerialPort _port = null;
        public string PortName
        {
            get
            {
                try
                {
                    if (_port == null || _port.PortName == null)
                        return "";

                    return _port.PortName.ToUpper();
                }
                catch (Exception Ex)
                {
                    Log.Error(Ex, "");
                    return "";
                }
            }
        }

        public int BaudRate
        {
            get
            {
                return _port.BaudRate;
            }
        }

		/// <summary>
		/// Drops a read that starts while another is under way, because both the driver event and
		/// the keep-alive loop call the same handler.
		/// </summary>
		private bool _Busy = false;

		public bool LastPortOpenStatusResult { get; private set; }

		public string LastPortOpenStatusMessage { get; private set; }

		public bool PortOpened { get => _port?.IsOpen??false; }

		private DateTime _LastBusyTime = DateTime.Now;

		public bool IsDisposed => _isDisposed;

		private bool _isDisposed;

        #endregion

        public SerialPort(string port, int BaudRate, bool usePortSemaphoreForKeepIt = true)
        {
            try
            {
                // The name match ignores case. If it fails, no port is created and _port stays
                // null.
                if (System.IO.Ports.SerialPort.GetPortNames().Select(p => p.ToLower()).ToList().Select(p => p.ToLower()).ToList().Contains(port.ToLower()) || System.IO.File.Exists(port))
                {
					_LastRecivedDate = DateTime.Now;
                    _port = new System.IO.Ports.SerialPort();
                    _port.DataReceived += _port_DataReceived;
                    _port.PortName = port;
                    _port.BaudRate = BaudRate;
                    _port.Encoding = Encoding.ASCII;
                    _port.Parity = Parity.None;
                    _port.StopBits = StopBits.One;
                    _port.DataBits = 8;
                    _port.ReadTimeout = 5000;
                    _port.WriteTimeout = 5000;

					OpenPort();
					if (usePortSemaphoreForKeepIt)
						Task.Run(PortSemaphoreAsync);
				}
            }
            catch(Exception Ex)
			{
				// Access-denied failures are logged as warnings and all others as errors.
				if (Ex.Message.ToLower().Contains("is denied".ToLower()))
					Log.Warning(Ex, "");
				else
					Log.Error(Ex, "");
			}
        }

        /// <summary>
        /// Returns true when the port is already open or opens now, and false on failure. The
        /// result and message are kept in the LastPortOpenStatus properties.
        /// </summary>
        private bool OpenPort()
		{
			if (IsDisposed)
				throw new ObjectDisposedException("SerialPort");

			if (_port == null)
				throw new NullReferenceException(nameof (_port));

			try
			{
				if (PortOpened)
					return true;

				_port.Open();
				_LastRecivedDate = DateTime.Now;
				LastPortOpenStatusMessage = "success";
				LastPortOpenStatusResult = true;
				return true;
			}
			catch (Exception ex)
			{
				Log.Error(ex, "");
				LastPortOpenStatusMessage = ex.Message;
				LastPortOpenStatusResult = false;
				return false;
			}
		}

		private DateTime _LastRecivedDate = DateTime.Now;

		/// <summary>
		/// Every pass ends with the 1 s delay in finally, including after continue. Example: data
		/// last seen 31 s ago closes the port, and the same pass reopens it and resets the clock.
		/// If reopening fails, the loop waits 30 s plus 1 s before trying again.
		/// </summary>
		private async Task PortSemaphoreAsync()
		{
			while (!IsDisposed)
			{
				try
				{
					if (Math.Abs(_LastRecivedDate.Subtract(DateTime.Now).TotalSeconds) > 30)
						_port.Close();

					if (PortOpened)
					{
						if (_port.BytesToRead > 0)
							_port_DataReceived(_port, null); // Mono never raises DataReceived
						continue;
					}

					var b = OpenPort();

					if(!b)
						await Task.Delay(30000);
				}
				catch (Exception Ex)
				{
					Log.Error(Ex, "");
					await Task.Delay(30000);
                }
				finally
				{
					await Task.Delay(1000);
				}
            }
		}

        public virtual void Dispose()
		{
            try
            {
                if (_isDisposed)
                    return;

                // Set first so the keep-alive loop exits on its next check.
                _isDisposed = true;
                if (_port == null)
                    return;

                _port.DataReceived -= _port_DataReceived;
                if (_port.IsOpen)
                {
                    _port.Close();
                }
                _port?.Dispose();
                _port = null;
            }
            catch (Exception Ex)
            {
                Log.Error(Ex, "");
            }
        }

        private void _port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                if (_Busy)
                    return;
                _Busy = true;

                var res = "";
                if (_port == null || !_port.IsOpen)
                {
                    _Busy = false;
                    return;
                }
                _Busy = true;
                // ReadExisting decodes with the ASCII encoding set in the constructor, which turns
                // bytes above 127 into '?'. Those characters are removed below.
                var t = _port.ReadExisting();
                // Whitespace-only reads are discarded, but the event is still raised with an empty
                // string and the receive time is still updated.
                if (!string.IsNullOrEmpty(t?.Trim()))
                    res += t;
                _Busy = false;

				res = res.Replace("?", "").FixString();
				_LastRecivedDate = DateTime.Now;
                Utilities.RaiseEvent(DataRecived, this, new Tuple<DateTime, string>(DateTime.Now, res));
            }
            catch (Exception ex)
			{
				_Busy = false;
				Log.Error(ex, "");
			}
		}

        /// <summary>
        /// Clears _Busy when more than ten seconds separate _LastBusyTime from now, then restamps
        /// the time.
        /// </summary>
        private void CheckBusyReset()
        {
            try
            {
                if (Math.Abs(_LastBusyTime.Subtract(DateTime.Now).Seconds) > 10)
                {
                    _Busy = false;
                    _LastBusyTime = DateTime.Now;
                }
            }
            catch (Exception ex)
			{
				Log.Error(ex, "");
			}
        }

        /// <summary>
        /// Writes synchronously and returns a completed task. Null or empty data is skipped, and a
        /// failed write comes back as a faulted task instead of an exception.
        /// </summary>
        public Task SendDataAsync(string data, CancellationToken token = default(CancellationToken))
        {
            try
            {
                if (string.IsNullOrEmpty(data))
                    return Task.CompletedTask;

                _port.Write(data);
            }
            catch (Exception ex)
			{
				Log.Error(ex, "");
				return Task.FromException(ex);
			}

			return Task.CompletedTask;
        }
    }
}
