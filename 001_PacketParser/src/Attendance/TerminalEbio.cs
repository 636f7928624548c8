/*
 * Accepts one TCP connection from an attendance terminal, collects the incoming bytes and splits
 * them into zero-terminated XML messages. Each message's Event element selects a handler that
 * parses the fields and passes them to a callback. A one-shot timer disposes the instance after 30
 * seconds without activity; construction, connecting, each received chunk and each reply re-arm
 * it. The constructor stores the callbacks and arms the timer. EstablishConnect then starts a read
 * loop in which OnReceive_ appends data to m_RxBuffer, calls ParseBufferAsync until no complete
 * message is left, and issues the next read. SendReply writes a zero-terminated reply
 * synchronously on the same stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using Serilog;

namespace PacketParser.Attendance
{


    // Ebio class represents a terminal that communicates via TCP
    public class TerminalEbio
    {
        private bool _isDisposed;
        public bool IsDisposed => _isDisposed;
        // Public fields and constants
        public bool m_Disposed;
        /// <summary>
        /// Set by EstablishConnect; OnReceive_ checks Connected before every EndRead and disposes
        /// the instance when it is false.
        /// </summary>
        public TcpClient m_Client;
        public NetworkStream m_Stream;
        /// <summary>
        /// One-shot timer whose expiry calls OnAliveTimerExpired, which disposes the connection.
        /// </summary>
        public Timer m_TimerAlive;
        /// <summary>
        /// Receives each raw read before it is appended to m_RxBuffer.
        /// </summary>
        public byte[] m_TmpBuffer;
        /// <summary>
        /// Holds bytes received but not yet parsed; m_RxCount is the number of valid bytes at its
        /// start, from 0 up to MaxMessageSize.
        /// </summary>
        public byte[] m_RxBuffer;
        public int m_RxCount;
        /// <summary>
        /// Used as the read size, the size of both buffers and the most that can be held unparsed;
        /// a full buffer with no zero byte is rejected by ParseBufferAsync.
        /// </summary>
        private const int MaxMessageSize = 18432;
        /// <summary>
        /// Milliseconds of silence allowed before the timer disposes the connection: 30000 ms = 30
        /// s.
        /// </summary>
        private const int PingTimeout = 30000;

        // Callback functions for different events
        public TimeLogCallback m_TimeLogCallBack;
        /// <summary>
        /// Only the time log callback is awaited and its result returned; admin and alarm results
        /// are discarded, and ping is called without a null check.
        /// </summary>
        public AdminLogCallback m_AdminLogCallBack;
        public AlarmLogCallback m_AlarmLogCallBack;
        public PingCallback m_PingCallBack;

        // Property to get the IP address of the terminal
        public string Ip { get; private set; }

        // Function to perform cleanup operations on the terminal
        private void CleanUp(bool disposing)
        {
            try
            {
                // The m_Disposed guard turns every call after the first into a no-op, because the
                // timer, the receive path and the finalizer can each reach here.
                if (m_Disposed)
                    return;
                m_Disposed = true;

                // The finalizer passes false, so the timer, stream and client are left alone on
                // that path.
                if (disposing)
                {
                    // Change(-1, -1) is Timeout.Infinite for due time and period, which cancels a
                    // pending expiry before the timer is disposed.
                    m_TimerAlive.Change(-1, -1); // Stop the alive timer
                    m_TimerAlive.Dispose(); // Dispose the alive timer
                    try
                    {
                        // Close the network stream and TCP client
                        m_Stream.Close();
                        // Closing the stream and client ends a pending BeginRead; OnReceive_
                        // ignores the resulting IOException or ObjectDisposedException.
                        m_Client.Close();
                    }
                    catch (Exception ex)
                    {
                        Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        // Function to dispose the TerminalEbio instance
        public void Dispose()
        {
            // GC.SuppressFinalize is not called, so the finalizer still runs later, but CleanUp
            // then returns at once because m_Disposed is set.
            CleanUp(true);
        }

        // Constructor to initialize the TerminalEbio instance
        public TerminalEbio(TimeLogCallback timeLogCallback, AdminLogCallback adminLogCallback, AlarmLogCallback alarmLogCallback, PingCallback pingCallback)
        {
            try
            {
                m_Disposed = false;

                m_TimeLogCallBack = timeLogCallback;
                m_AdminLogCallBack = adminLogCallback;
                m_AlarmLogCallBack = alarmLogCallback;
                m_PingCallBack = pingCallback;

                m_TmpBuffer = new byte[MaxMessageSize];
                m_RxBuffer = new byte[MaxMessageSize];
                m_RxCount = 0;

                // Initialize and start the alive timer
                m_TimerAlive = new Timer(OnAliveTimerExpired!);
                // Arming the timer here means the instance is torn down after 30 s even if
                // EstablishConnect is never called.
                RestartAliveTimer();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        // Destructor to cleanup resources before the instance is garbage collected
        ~TerminalEbio()
        {
            CleanUp(false);
        }

        // Function to handle the alive timer expiration event
        public void OnAliveTimerExpired(object stateInfo)
        {
            try
            {
                // Reaching expiry means no receive, connect or reply re-armed the timer within
                // PingTimeout.
                Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        // Function to restart the alive timer
        public void RestartAliveTimer()
        {
            try
            {
                if (IsDisposed)
                    return;
                // Pushes the single expiry 30000 ms into the future with no repeat, so each call
                // restarts the full 30 s window.
                m_TimerAlive.Change(PingTimeout, -1);
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex, $"m_TimerAlive is null:{m_TimerAlive == null}");
            }
        }

        // Function to establish a connection with the terminal
        public void EstablishConnect(TcpClient client)
        {
            try
            {
                m_Client = client;
                // GetStream throws if the client is not connected; the general catch below logs
                // that.
                m_Stream = m_Client.GetStream();

                // Restarts the 30 s window from the moment of connection.
                RestartAliveTimer();

                // Get the IP address of the connected client
                Ip = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();

                // Starts the read loop with this instance as state, which lets the static
                // OnReceive recover it; OnReceive_ issues each following read.
                m_Stream.BeginRead(m_TmpBuffer, 0, MaxMessageSize, OnReceive, this);
            }
            catch (IOException ex)
            {
                // IOExceptions whose message contains this text are not logged; all other
                // exceptions are.
                if (!ex.Message.Contains("Unable to read data from the transport connection"))
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        // Function to handle the sending of data to the terminal
        public static void OnSend(IAsyncResult iar)
        {
            // Completion callback for a BeginWrite that has the terminal as state; SendReply
            // writes synchronously and does not use it.
            var terminal = (TerminalEbio)iar.AsyncState!;
            try
            {
                if (!terminal.m_Stream.CanWrite)
                    return;

                terminal.m_Stream?.EndWrite(iar);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        // Function to check if a message has ended
        private static bool CheckMessageEnd(byte c)
        {
            try
            {
                // A zero byte ends a message; this is the predicate ParseBufferAsync gives to
                // Array.FindIndex.
                return c == 0;
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return false;
            }
        }

        // Function to get a value from an XmlDocument based on element name
        private string GetElementValue(XmlDocument doc, string elementName, string defaultValue)
        {
            try
            {
                // Searches only the direct children of the root, and the first match wins. For
                // <Message><Event>TimeLog</Event></Message>, asking for "Event" returns "TimeLog".
                // A child that is not an element, such as text, fails the XmlElement cast and ends
                // in the catch.
                foreach (XmlElement xmlNode in doc.DocumentElement!.ChildNodes)
                {
                    if (xmlNode.Name == elementName)
                    {
                        return xmlNode.InnerText;
                    }
                }



                // Returned only when no child has the name.
                return defaultValue;
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                // On an exception the result is "" rather than defaultValue, so a caller that
                // passes it to int.Parse throws FormatException.
                return "";
            }
        }

        // Function to get a byte array from an XmlDocument based on element name
        private byte[]? GetElementByteValue(XmlDocument doc, string elementName, byte[] defaultValue)
        {
            try
            {
                foreach (XmlElement xmlNode in doc.DocumentElement!.ChildNodes)
                {
                    if (xmlNode.Name == elementName)
                    {
                        // Text that is not valid Base64 throws FormatException, which the catch
                        // turns into null.
                        return Convert.FromBase64String(xmlNode.InnerText);
                    }
                }

                return defaultValue;
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return null;
            }
        }

        // Function to send a reply to the terminal
        public bool SendReply(string replyType, int transId)
        {
            // Records the last step reached so the log entry shows where a failure happened.
            int line = 0;
            try
            {
                // Sending a reply counts as activity and restarts the 30 s window.
                RestartAliveTimer();
                line = 1;
                // For replyType "X" and transId 7, the body is
                // <Message><Request>X</Request><TransID>7</TransID></Message> after the XML
                // declaration.
                string strReply = "<?xml version=\"1.0\"?>" +
                    "<Message>" +
                    "<Request>" + replyType + "</Request>" +
                    "<TransID>" + transId + "</TransID>" +
                    "</Message>";
                line = 2;
                // Convert string to bytes
                byte[] reply = new byte[strReply.Length + 1];
                line = 3;
                Encoding.ASCII.GetBytes(strReply).CopyTo(reply, 0);
                line = 4;
                // Outgoing replies use the same zero-terminator framing that ParseBufferAsync
                // expects on incoming data.
                reply[strReply.Length] = 0; // remember to append the trailing zero!
                line = 5;
                // Send the reply
                line = 6;
                // Blocks until the write completes; any failure is logged with the step number,
                // and the method returns false.
                m_Stream.Write(reply, 0, reply.Length); // This is very important!!
            }
            catch (Exception ex)
            {
                Log.Error(ex, $"#Line_{line}");
                return false;
            }

            return true;
        }
        // Function to handle the parsing and processing of time log data asynchronously
        private async Task<ReturnedSaveFuncInfo> OnTimeLogAsync(XmlDocument doc, string termType, int termId, string serialNumber, int transId, TerminalEbio terminal)
        {
            ReturnedSaveFuncInfo ret = new();
            try
            {
                // The date fields default to "", so a missing one makes int.Parse throw, and the
                // catch records the exception in ret.
                int year = int.Parse(GetElementValue(doc, "Year", ""));
                int month = int.Parse(GetElementValue(doc, "Month", ""));
                int day = int.Parse(GetElementValue(doc, "Day", ""));
                int hour = int.Parse(GetElementValue(doc, "Hour", ""));
                int minute = int.Parse(GetElementValue(doc, "Minute", ""));
                int second = int.Parse(GetElementValue(doc, "Second", ""));
                long userId = long.Parse(GetElementValue(doc, "UserID", "- 1"));
                int doorId = int.Parse(GetElementValue(doc, "DoorID", "-1"));
                string attendStat = GetElementValue(doc, "AttendStat", "");
                string verifMode = GetElementValue(doc, "VerifMode", "");
                int jobCode = int.Parse(GetElementValue(doc, "JobCode", "-1"));
                string apStat = GetElementValue(doc, "APStat", "");
                // An absent LogImage gives null; invalid Base64 also gives null, after it is
                // logged.
                byte[]? image = GetElementByteValue(doc, "LogImage", null);

                if (m_TimeLogCallBack != null)
                {
                    // The callback's result is merged into ret, which ParseMessageAsync merges
                    // into its own result and ParseBufferAsync returns.
                    ret.AddReturnedValue(
                        await m_TimeLogCallBack(termType, termId, serialNumber, transId,
                        new DateTime(year, month, day, hour, minute, second),
                        userId, doorId, attendStat, verifMode, jobCode, apStat, image, terminal)
                    );
                }
                else
                {
                    // A missing callback is reported as an error in the result, not thrown.
                    ret.AddError(EnSystem.Gharar, "CallBack fro LogOnPersonel is null!!");
                }
            }
            catch (Exception ex)
            {
                Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                // The exception is stored in the result so callers see the failure.
                ret.AddReturnedValue(ex);
            }
            return ret;

        }

        // Function to handle the parsing and processing of admin log data
        private void OnAdminLog(XmlDocument doc, string termType, int termId, string serialNumber, int transId, TerminalEbio terminal)
        {
            try
            {
                int year = int.Parse(GetElementValue(doc, "Year", ""));
                int month = int.Parse(GetElementValue(doc, "Month", ""));
                int day = int.Parse(GetElementValue(doc, "Day", ""));
                int hour = int.Parse(GetElementValue(doc, "Hour", ""));
                int minute = int.Parse(GetElementValue(doc, "Minute", ""));
                int second = int.Parse(GetElementValue(doc, "Second", ""));
                long adminId = long.Parse(GetElementValue(doc, "AdminID", "-1"));
                long userId;
                string action = GetElementValue(doc, "Action", "");
                int stat = int.Parse(GetElementValue(doc, "Stat", "-1"));
                userId = long.Parse(GetElementValue(doc, "UserID", "-1"));

                if (m_AdminLogCallBack != null)
                {
                    // The callback's result is discarded without awaiting, so nothing it reports
                    // or throws asynchronously reaches this catch.
                    _ = m_AdminLogCallBack(termType, termId, serialNumber, transId,
                        new DateTime(year, month, day, hour, minute, second), adminId, userId, action, stat, terminal);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        // Function to handle the parsing and processing of alarm log data
        private void OnAlarmLog(XmlDocument doc, string termType, int termId, string serialNumber, int transId, TerminalEbio terminal)
        {
            try
            {
                int year = int.Parse(GetElementValue(doc, "Year", ""));
                int month = int.Parse(GetElementValue(doc, "Month", ""));
                int day = int.Parse(GetElementValue(doc, "Day", ""));
                int hour = int.Parse(GetElementValue(doc, "Hour", ""));
                int minute = int.Parse(GetElementValue(doc, "Minute", ""));
                int second = int.Parse(GetElementValue(doc, "Second", ""));
                long userId = long.Parse(GetElementValue(doc, "UserID", "-1"));
                int doorId = int.Parse(GetElementValue(doc, "DoorID", "-1"));
                string type = GetElementValue(doc, "Type", "");

                if (m_AlarmLogCallBack != null)
                {
                    _ = m_AlarmLogCallBack(termType, termId, serialNumber, transId,
                        new DateTime(year, month, day, hour, minute, second), userId, doorId, type, terminal);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        // Function to handle the parsing and processing of ping data
        private void OnPing(XmlDocument doc, string termType, int termId, string serialNumber, int transId, TerminalEbio terminal)
        {
            try
            {
                // The timestamp is the local receive time, not a value from the message. There is
                // no null check, so a null callback raises NullReferenceException, which the catch
                // logs.
                m_PingCallBack(termType, termId, serialNumber, transId, DateTime.Now, terminal);
            }
            catch (Exception ex)
            {
                Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        // Function to parse a received message asynchronously
        private async Task<ReturnedSaveFuncInfo> ParseMessageAsync(string message)
        {
            ReturnedSaveFuncInfo ret = new();
            int line = 0;
            try
            {
                // The filtered text serves only as an emptiness test. If nothing remains after
                // FixString, Trim and keeping letters, digits and underscores, the message is
                // rejected; the XML load below uses the unfiltered message.
                string? cleanMessage = message?.FixString()?.Trim()?.KeepCharacters("1234567890abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ_");

                if (string.IsNullOrEmpty(cleanMessage))
                {
                    return ret.AddError(EnSystem.Gharar, "Message of port 5005 is null or empty!!!");
                }

                line = 1;

                var doc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the message are not
                // fetched.
                doc.XmlResolver = null;
                line = 20;
                line = 21;
                try
                {
                    line = 222;
                    // Malformed XML is logged with the full message, and an empty result is
                    // returned with no error recorded.
                    doc.Load(new StringReader(message));
                }
                catch (Exception ex)
                {
                    WebErrorLog.Instance.StartLog(ex, $"Line:{line}/doc.load...\r\n" + "message:\r\n" + message);
                    return ret;
                }

                line = 5;

                string termType = GetElementValue(doc, "TerminalType", "");
                line = 6;
                // A missing TerminalID gives -1; a non-numeric one throws and is recorded by the
                // general catch.
                int termId = int.Parse(GetElementValue(doc, "TerminalID", "-1"));
                line = 7;
                string deviceSN = GetElementValue(doc, "DeviceSerialNo", "");
                line = 7;
                int transId = int.Parse(GetElementValue(doc, "TransID", "-1"));
                line = 8;
                string evt = GetElementValue(doc, "Event", "");
                line = 9;
                // Only TimeLog returns a callback result; the other handlers leave ret empty.
                // Unknown or missing events throw ArgumentOutOfRangeException, which the general
                // catch records.
                switch (evt)
                {
                    case "AdminLog":
                        line = 15;
                        OnAdminLog(doc, termType, termId, deviceSN, transId, this);
                        break;

                    case "Alarm":
                        line = 20;
                        OnAlarmLog(doc, termType, termId, deviceSN, transId, this);
                        break;

                    case "KeepAlive":
                        line = 25;
                        OnPing(doc, termType, termId, deviceSN, transId, this);
                        break;

                    case "TimeLog":
                        line = 10;
                        ret.AddReturnedValue(
                            await OnTimeLogAsync(doc, termType, termId, deviceSN, transId, this)
                        );
                        break;

                    default:
                        throw new ArgumentOutOfRangeException($"value({evt}) is out of range!");
                }
            }
            catch (XmlException ex)
            {
                // XmlExceptions are only logged as a warning, with the message listed character by
                // character, and are not added to the result.
                Log.Warning(ex, $"Line:{line}//Message:{message}//messageLen:{message?.Length ?? -1}//messageChars:{string.Join(",", message?.ToCharArray()?.Select(p => p.ToString()))}");
            }
            catch (Exception ex)
            {
                // Messages of 10 characters or fewer are not logged, but the exception is still
                // stored in the result.
                if (message != null && (!string.IsNullOrEmpty(message) && message.Length > 10))
                {
                    Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}//Message:{message}//messageLen:{message?.Length ?? -1}//messageChars:{string.Join(",", message?.ToCharArray()?.Select(p => p.ToString()))}");
                }
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        // Function to parse data from a buffer asynchronously
        public async Task<ReturnedSaveFuncInfoWithValue<int>> ParseBufferAsync(int consumed)
        {
            // The consumed argument is reset to 0, so its incoming value is never used; the
            // result's value carries the number of bytes to drop.
            ReturnedSaveFuncInfoWithValue<int> ret = new();
            try
            {
                byte[] data = m_RxBuffer;
                consumed = 0;
                // A full buffer is rejected with consumed 0, which ends OnReceive_'s parse loop
                // and leaves the bytes in place.
                if (m_RxCount == MaxMessageSize)
                {
                    /*Invalid request*/
                    return ret.AddError(EnSystem.Gharar, "m_RxCount == MaxMessageSize");
                }

                // Finds the first zero among the valid bytes. Example: "<A/>\0\0<B" with m_RxCount
                // 8 gives end 4, so "<A/>" is parsed, end then skips both zeros to 6, and 6 bytes
                // are consumed, leaving "<B" for a later read.
                int end = Array.FindIndex<byte>(data, 0, m_RxCount, CheckMessageEnd);
                // No terminator yet, so the message is incomplete and nothing is consumed until
                // more bytes arrive.
                if (end == -1)
                {
                    consumed = 0;
                    /*Incomplete request*/
                    return ret.AddError(EnSystem.Gharar, "(end == -1)");
                }

                // Parse our packet
                ret.AddReturnedValue(await ParseMessageAsync(Encoding.ASCII.GetString(data, 0, end)));
                // Eat away the trailing zero bytes
                while (end < m_RxCount && data[end] == 0)
                    end++;
                // A leading zero gives end 0, so an empty message is parsed and rejected, but the
                // zeros are still consumed, which keeps the loop moving forward.
                consumed = end;
            }
            catch (Exception ex)
            {
                ret.AddReturnedValue(ex);
                Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                // Runs even after an exception. consumed is set only after parsing succeeds, so a
                // failure reports 0 bytes consumed.
                ret.value = consumed;
            }
            return ret;
        }

        // Function to handle the receive operation asynchronously
        public static void OnReceive(IAsyncResult iar) { _ = OnReceive_(iar); }
        private static async Task OnReceive_(IAsyncResult iar)
        {
            TerminalEbio? terminal = null;
            try
            {
                terminal = (TerminalEbio)iar.AsyncState!;
                // A dropped client disposes the instance instead of calling EndRead.
                if (terminal?.m_Client?.Connected != true)
                {
                    terminal?.Dispose();
                    return;
                }
                int bytes = terminal!.m_Stream.EndRead(iar);
                // Zero bytes means the peer closed the connection.
                if (bytes <= 0)
                {
                    terminal?.Dispose();
                    return;
                }

                // Only the free space is filled, and the rest of this read is dropped. Example:
                // with m_RxCount 18000, a 1000-byte read copies 18432 - 18000 = 432 bytes.
                if (bytes > (MaxMessageSize - terminal.m_RxCount))
                    bytes = MaxMessageSize - terminal.m_RxCount;

                // Append our current buffer
                Array.Copy(terminal.m_TmpBuffer, 0, terminal.m_RxBuffer, terminal.m_RxCount, bytes);
                terminal.m_RxCount += bytes;

                // Parse the buffer of every last one
                while (terminal.m_RxCount > 0)
                {
                    int consumed = 0;
                    // Each call handles at most one message. Because it is awaited, the next read
                    // is issued only after all complete messages, including awaited time log
                    // callbacks, are done, so one connection's messages are handled in order.
                    var handle = await terminal.ParseBufferAsync(consumed);
                    consumed = handle.value;
                    // if packet is incomplete, done for now

                    if (consumed > 0)  // Remove consumed data from buffer unless packet is incomplete.
                    {
                        // Shifts the unparsed remainder to the front. In the example above,
                        // m_RxCount goes from 8 to 2 and "<B" moves to index 0.
                        terminal.m_RxCount -= consumed;
                        Array.Copy(terminal.m_RxBuffer, consumed, terminal.m_RxBuffer, 0, terminal.m_RxCount);
                    }
                    else
                    {
                        break;
                    }
                }
                // Data was received, so the 30 s window restarts before the next read is posted.
                terminal.RestartAliveTimer();
                terminal.m_Stream.BeginRead(terminal.m_TmpBuffer, 0, MaxMessageSize, OnReceive, terminal);
                // Clearing the local keeps the finally block from disposing the instance. Any
                // exception earlier in the method leaves terminal set, so the connection is
                // disposed.
                terminal = null; // reading on: the connection stays open
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (Exception ex)
            {
                Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                try
                {
                    // Disposal errors are logged here so they do not escape the discarded task.
                    terminal?.Dispose();
                }
                catch (Exception ex)
                { Entities.WebErrorLog.Instance.StartLog(ex); }
            }
        }

    }



}
