/*
 * Manages one accepted TCP client. After InitializeAsync, a background loop reads chunks of up to
 * 1024 bytes, decodes them with code page 1256 and raises Received. Meanwhile a timer watches the
 * time since the last read: it sends the subclass's PingCommand after a quiet spell and
 * disconnects after a longer one. Each disconnect path raises Disconnected with a reason, closes
 * the socket and calls Dispose, which cancels the loop, releases the socket and timer, and drops
 * all subscribers. TcpListenerManager keeps disposable objects by port and disposes them on Clear
 * or Dispose.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Scale;
using PacketParser.Scale.EventArguments;
using Serilog;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Assistance.Net
{
	public abstract class BaseTcpClientConnection : IDisposable
	{
		#region Events

		/// <summary>
		/// Each raise carries the text of a single read, so one message from the peer may arrive
		/// split over several events or merged with the next.
		/// </summary>
		public event Func<object, ReadEventArgs, Task> Received;
		public event Func<object, DisconnectEventArgs, Task> Disconnected;

		#endregion Events

		#region Properties

		public IPAddress Ip { get; private set; }

		public int Port { get; private set; }

		/// <summary>
		/// Reports Disconnected after Dispose, because Connection is then null.
		/// </summary>
		public ConnectionStatus Status => Connection?.Connected == true ? ConnectionStatus.Connected : ConnectionStatus.Disconnected;

		protected TcpClient Connection { get; private set; }
		private CancellationTokenSource _receivedTokenSource;
		public bool IsDisposed => _isDisposed;
		private bool _isDisposed;
		/// <summary>
		/// Starts at construction time, so the inactivity check counts from creation until the
		/// first read.
		/// </summary>
		protected DateTime LastReceivedDate = DateTime.Now;
		protected readonly Serilog.ILogger logger;
		private System.Timers.Timer disconnectionTimer;
		/// <summary>
		/// Static, so changing it affects every connection. It is both the timer period and the
		/// quiet time before a ping is sent.
		/// </summary>
		public static int ConnectionTimeoutDuration { get; set; } = 20000; //Miliseconds
		/// <summary>
		/// Multiplier on ConnectionTimeoutDuration: silence longer than the product ends the
		/// connection.
		/// </summary>
		public const int ConnectionTimeoutCount = 3;

		public abstract string PingCommand { get; }

		#endregion Properties

		#region Constructors

		protected BaseTcpClientConnection(int port, TcpClient connection, Serilog.ILogger logger)
		{
			Connection = connection ?? throw new ArgumentNullException(nameof(connection));
			this.logger = logger;
			// Ip is taken from the socket's remote endpoint, while Port is stored as passed rather
			// than read from that endpoint.
			Ip = ((IPEndPoint)connection.Client.RemoteEndPoint)
				.Address;
			Port = port;
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Reports why the connection ends and then closes the socket. It does nothing once
		/// disposed, and every caller follows it with Dispose.
		/// </summary>
		private void Disconnect(DisconnectionReason reason)
		{
			try
			{
				if (IsDisposed)
					return;

				// Detached first so later timer ticks no longer reach this connection while it is
				// going down.
				disconnectionTimer.Elapsed -= DisconnectionTimer_Elapsed;

				if (reason == DisconnectionReason.ReceiveTimeout)
				{
					Utilities.RaiseEvent(Disconnected, this, new DisconnectEventArgs("Connection closed due receive timeout.", Ip
						.ToString(), Port));
					logger?.Warning("Connection is being disconnected. Receive timeout has occured.");
				}
				else if (reason == DisconnectionReason.PingTimeout)
				{
					Utilities.RaiseEvent(Disconnected, this, new DisconnectEventArgs("Connection has reached maximum timeout count.", Ip
						.ToString(), Port));
					logger?.Warning("Connection is being disconnected. It has reached maximum timeout count.");
				}
				else
				{
					Utilities.RaiseEvent(Disconnected, this, new DisconnectEventArgs("Connection was half closed .", Ip
						.ToString(), Port));
					logger?.Warning("Connection is being disconnected. It has been suddenly cut off from the other side.");
				}
				// closed after the reason is reported: the read loop ends on the closed socket and may dispose this
				Connection.Close();
				// Cancelling makes the read loop stop at its next token check and skip raising
				// Received.
				_receivedTokenSource?.Cancel();
			}
			catch (Exception ex)
			{
				Log.Error(ex, "");
				logger.Error(ex, "");
			}
		}

		/// <summary>
		/// Setting Interval on a running System.Timers.Timer restarts its countdown, so each read
		/// pushes the next tick a full period away.
		/// </summary>
		private void ResetDisconnectTimeout()
		{
			disconnectionTimer.Interval = ConnectionTimeoutDuration;
		}

		/// <summary>
		/// Runs on each timer tick. Example with the defaults 20000 ms and 3: 25 s without data
		/// sends PingCommand, and over 60 s disconnects with PingTimeout and disposes. Any reply to
		/// the ping updates LastReceivedDate and ends the quiet spell.
		/// </summary>
		private async void DisconnectionTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			try
			{
				var timeInacive = DateTime.Now.Subtract(LastReceivedDate);

				if (timeInacive.TotalMilliseconds > ConnectionTimeoutDuration)
				{
					if (timeInacive.TotalMilliseconds > (ConnectionTimeoutDuration * ConnectionTimeoutCount))
					{
						Disconnect(DisconnectionReason.PingTimeout);
						Dispose();
						return;
					}
					else
					{
						logger.Information("Connection timedout({@Ip}). Sending ping command.", Ip?.ToString());
						await SendAsync(PingCommand);
					}
				}
			}
			catch (Exception Ex)
			{
				logger.Error(Ex, "");
				Log.Error(Ex, "");
			}
		}

		/// <summary>
		/// Encodes with the same code page the reader uses and writes the whole buffer. It throws
		/// at once if the socket is not connected, and uses the token overload only when a real
		/// token is supplied.
		/// </summary>
		public Task SendAsync(string data, CancellationToken token = default(CancellationToken))
		{
			if (!Connection.Connected)
				throw new Exception("The underlying connection is not connected");

			var buffer = CodePagesEncodingProvider.Instance.GetEncoding(1256).GetBytes(data);

			var stream = Connection.GetStream();
			logger?.Debug("Sent data to scale({@ip}). {@data}", Ip?.ToString(), data);
			if (token == CancellationToken.None)
				return stream.WriteAsync(buffer, 0, buffer.Length);
			else
				return stream.WriteAsync(buffer, 0, buffer.Length, token);
		}

		/// <summary>
		/// Ends in one of four ways: cancellation, a zero-byte read (the peer closed its side), an
		/// ObjectDisposedException when the stream was closed underneath it, or an IOException,
		/// which is reported as a receive timeout.
		/// </summary>
		private async Task ReceiveLoop(CancellationToken token)
		{
			try
			{
				var readBuffer = new byte[1024];

				while (!token.IsCancellationRequested)
				{
					int count = 0;

					try
					{
						count = await Connection.GetStream()
								.ReadAsync(readBuffer, 0, readBuffer.Length, token);
						if (count == 0)
						{
							Disconnect(DisconnectionReason.ClientShutdown);
							Dispose();
							return;
						}
					}
					catch (ObjectDisposedException)
					{
						Dispose();
						return;
					}

					// Activity is marked before Received is raised, so a slow handler cannot make
					// the timer see the connection as idle.
					LastReceivedDate = DateTime.Now;
					ResetDisconnectTimeout();

					var text = CodePagesEncodingProvider.Instance.GetEncoding(1256).GetString(readBuffer, 0, count);
					logger?.Debug("Received new data({ip}). {data}", Ip?.ToString(), text);
					if (Received != null && !token.IsCancellationRequested)
						Utilities.RaiseEvent(Received, this, new ReadEventArgs { Data = text }, token);
				}
			}
			catch (IOException)
			{
				Disconnect(DisconnectionReason.ReceiveTimeout);
				Dispose();
			}
			catch (Exception ex)
			{
				// Errors caused by cancelling or disposing are expected during shutdown and are
				// not logged.
				if (!token.IsCancellationRequested && !IsDisposed)
				{
					logger.Error(ex, "");
					Log.Error(ex, "");
				}
			}
		}

		/// <summary>
		/// Callable once. The loop runs on the thread pool with the token of the source created
		/// here, which Disconnect and Dispose cancel.
		/// </summary>
		protected void StartReceiving()
		{
			if (_receivedTokenSource != null)
				throw new InvalidOperationException("The connection has already been started");

			_receivedTokenSource = new CancellationTokenSource();
			var token = _receivedTokenSource.Token;
			Task.Run(() => ReceiveLoop(token));
		}

		/// <summary>
		/// Receiving starts only if the socket is already connected, but the timer starts in either
		/// case. Disconnect and ResetDisconnectTimeout rely on the timer created here.
		/// </summary>
		public virtual Task InitializeAsync()
		{
			if (Connection.Connected)
			{
				logger.Information("Connection established. {ip}", ((IPEndPoint)Connection.Client.RemoteEndPoint).Address);
				StartReceiving();
			}

			disconnectionTimer = new System.Timers.Timer(ConnectionTimeoutDuration);
			disconnectionTimer.Elapsed += DisconnectionTimer_Elapsed;
			disconnectionTimer.Start();

			return Task.CompletedTask;
		}

		/// <summary>
		/// Idempotent through _isDisposed. Cancelling before closing the socket lets the read loop
		/// end quietly, and nulling the events drops every subscriber.
		/// </summary>
		public virtual void Dispose()
		{
			try
			{
				if (_isDisposed)
					return;

				_isDisposed = true;

				if (disconnectionTimer != null)
					disconnectionTimer.Elapsed -= DisconnectionTimer_Elapsed;

				_receivedTokenSource?.Cancel();
				_receivedTokenSource?.Dispose();
				_receivedTokenSource = null;

				Connection?.Close();
				Connection?.Dispose();
				Connection = null;

				disconnectionTimer?.Stop();
				disconnectionTimer?.Dispose();
				disconnectionTimer = null;

				Received = null;
				Disconnected = null;
			}
			catch (Exception Ex) { Log.Error(Ex, ""); }
		}

		#endregion Methods
	}

	/// <summary>
	/// Keyed by port. The indexer setter accepts re-setting the same instance but throws for a
	/// different one. Add(int, T) overwrites an existing entry, while Add(KeyValuePair) throws on a
	/// duplicate key as Dictionary.Add does.
	/// </summary>
	public class TcpListenerManager<T> : System.Collections.Generic.IDictionary<int, T>, IDisposable where T : class, IDisposable
	{
		private bool isDisposed = false;

		public T this[int port]
		{
			get => listeners[port];
			set
			{
				if (isDisposed)
					throw new InvalidOperationException("You can not add to a disposed T");

				if (listeners.ContainsKey(port))
				{
					if (listeners[port] == value)
						return;
					else
						throw new InvalidOperationException("The connection is already in cache");
				}

				listeners[port] = value;
			}
		}

		private System.Collections.Generic.Dictionary<int, T> listeners = new System.Collections.Generic.Dictionary<int, T>();

		public System.Collections.Generic.ICollection<int> Keys => listeners.Keys;

		public System.Collections.Generic.ICollection<T> Values => listeners.Values;

		public int Count => listeners.Count;

		public bool IsReadOnly => false;

		public void Add(int key, T value)
		{
			if (isDisposed)
				throw new InvalidOperationException("You can not add to a disposed T");

			listeners[key] = value;
		}

		public void Add(System.Collections.Generic.KeyValuePair<int, T> item)
		{
			if (isDisposed)
				throw new InvalidOperationException("You can not add to a disposed T");

			listeners.Add(item.Key, item.Value);
		}

		/// <summary>
		/// Disposes every stored value before emptying the map. Remove, by contrast, only drops the
		/// entry without disposing it.
		/// </summary>
		public void Clear()
		{
			foreach (var item in listeners)
				item.Value.Dispose();

			listeners.Clear();
		}

		/// <summary>
		/// Matches on the key alone; the value in item is not compared.
		/// </summary>
		public bool Contains(System.Collections.Generic.KeyValuePair<int, T> item)
		{
			return listeners.ContainsKey(item.Key);
		}

		public bool ContainsKey(int port)
		{
			return listeners.ContainsKey(port);
		}

		public void CopyTo(System.Collections.Generic.KeyValuePair<int, T>[] array, int arrayIndex)
		{
			((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<int, T>>)listeners).CopyTo(array, arrayIndex);
		}

		public System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<int, T>> GetEnumerator()
		{
			return listeners.GetEnumerator();
		}

		public bool Remove(int port)
		{
			return listeners.Remove(port);
		}

		public bool Remove(System.Collections.Generic.KeyValuePair<int, T> item)
		{
			return listeners.Remove(item.Key);
		}

		public bool TryGetValue(int port, out T value)
		{
			return listeners.TryGetValue(port, out value);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Disposes each value and blocks later adds, but leaves the entries in the map.
		/// </summary>
		public void Dispose()
		{
			isDisposed = true;
			foreach (var item in listeners)
			{
				item.Value.Dispose();
			}
		}
	}
}
