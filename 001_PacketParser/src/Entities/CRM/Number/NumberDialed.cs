/*
 * Buffers the digits dialed on each telephone line and turns them into one dialed-number report. A
 * single shared NumberDialed instance keeps one NumberDialedDet per device/line/serial key. Dialed
 * appends incoming digits and reports at once when the accumulated string forms a valid number.
 * Every change to the digits restarts a 10-second timer on the entry; when it runs out, the entry
 * raises OnNumber, whose handler calls Pop and hands the packets to the connection's WebModem. Pop
 * removes the entry and reports only when at least three digits were collected, so whichever path
 * reaches it first produces the report.
 */
using System;
using PacketParser.Entities;
using System.Collections.Concurrent;
using PacketParser.Entities.CRM.LineDisconnect;
using PacketParser.Entities.CRM.Dialed;
using PacketParser.Entities.CRM.HookOff;
using PacketParser.Entities.CRM.HookOn;
using PacketParser.Entities.CRM.MissedCall;
using PacketParser.Entities.CRM.Number;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Entities.CRM.Number
{
    public class NumberDialed : Serializable<NumberDialed>
    {

        public ConcurrentDictionary<string, NumberDialedDet> LstDial = new ConcurrentDictionary<string, NumberDialedDet>();
        /// <summary>
        /// Makes the lookup-then-add-or-append sequence in Dialed atomic per instance. Pop takes it
        /// for its removal, so a timer pop cannot remove an entry that Dialed is appending to.
        /// </summary>
        object _lock = new object();

        #region Singlone

        /// <summary>
        /// Returns the one shared instance, created by NestedNumberDialed's static initializer the
        /// first time it is read.
        /// </summary>
        public static NumberDialed CallerIdInstance
        {
            get { return NestedNumberDialed.instance; }
        }

        /// <summary>
        /// Nested class to guarantee singleton pattern
        /// </summary>
        private class NestedNumberDialed
        {
            internal static readonly NumberDialed instance = new NumberDialed();
        }

        #endregion


        #region Thread

        public System.Threading.Thread Thread;

        #endregion

        #region Methods


        /// <summary>
        /// Drops every open dialing session. Any entry's timer that fires later reaches Pop with no
        /// matching key, so Pop returns null.
        /// </summary>
        public void Load()
        {
            try
            {
                LstDial.Clear();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Adds dialedNumber to the line's session. Returns the dialed-number packets when the
        /// digits so far form a valid number, otherwise null, and also null after any logged
        /// exception. Digits arriving one by one grow the stored string until WebTafsilNumbers
        /// accepts it; the session is then popped and reported without waiting for the pause.
        /// </summary>
        public List<Packet> Dialed(string serialNumber,short deviceNumber, short lineNumber, string dialedNumber, string connectionUniqueId, ConnectionData connection, bool isTcp, Guid aggregateGuid)
        {
            try
            {
                lock (_lock)
                {


                    var key = new ModemDeviceKey(deviceNumber, lineNumber, serialNumber);

                    NumberDialedDet NumberDialed;

                    LstDial.TryGetValue(key.toString(), out NumberDialed);
                    // On the first digit for this line, the entry is created holding those digits,
                    // and setting DialedNumber in the initializer already starts its 10-second
                    // timer. The handler is attached right after, which is in time because the
                    // timer checks OnNumber only once the delay ends.
                    if (NumberDialed == null)
                    {
                        NumberDialed = new NumberDialedDet
                        {
                            DeviceNumber = deviceNumber,
                            LineNumber = lineNumber,
                            DialedNumber = dialedNumber,
                            DateM = DateTime.Now,
                            swIsActive = true,
                            serialNumber=serialNumber,
                            isTcp=isTcp,
                            connection=connection,
                            ConnectionUniqueId=connectionUniqueId,
                            aggregateGuid=aggregateGuid,
                        };

                        // Removing before adding keeps the handler attached exactly once.
                        NumberDialed.OnNumber -= BufferedNumberDialed_OnNumber;
                        NumberDialed.OnNumber += BufferedNumberDialed_OnNumber;
                            
                        LstDial.TryAdd(key.toString(), NumberDialed);
                        
                        
                    }
                    else
                    {
                        // Reassigning DialedNumber cancels the pending timer and starts a new
                        // 10-second one, so the report waits for a pause after the latest digit.
                        // DateM moves to the time of this digit.
                        NumberDialed.DialedNumber = NumberDialed.DialedNumber + dialedNumber;
                        NumberDialed.DateM = DateTime.Now;
                    }

                    // Validity is judged on the whole accumulated string, not on the latest
                    // fragment.
                    var Tafsil = new WebTafsilNumbers(NumberDialed.DialedNumber);

                    if (Tafsil.IsValid )
                    {
                        return Pop(this,NumberDialed.DeviceNumber, NumberDialed.LineNumber,NumberDialed.serialNumber,aggregateGuid);
                    }
                }
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

            return null;
        }


        /// <summary>
        /// Runs when an entry's pause timer ends. It pops the session and passes the resulting
        /// packet list, which is null when nothing is reported, to the connection's WebModem along
        /// with the stored connection details.
        /// </summary>
        Task BufferedNumberDialed_OnNumber(object sender, NumberDialedDet e)
        {
            return e.connection.Context.WebModem.DataReceived(Pop(e,e.DeviceNumber,e.LineNumber,e.serialNumber, e.aggregateGuid), e.ConnectionUniqueId, e.connection, e.isTcp);
        }

        /// <summary>
        /// Ends the session for the key and returns its dialed-number packets. It returns null when
        /// no session exists, when fewer than three digits were collected, or when an exception was
        /// logged. A found session is always removed and its handler detached, so a short entry is
        /// simply discarded.
        /// </summary>
        public List<Packet> Pop(object sender, short deviceNumber, short lineNumber,string serialNumber, Guid aggregateGuid)
        {
            try
            {
                var key = new ModemDeviceKey(deviceNumber, lineNumber, serialNumber);

                NumberDialedDet NumberDialed;
                // TryRemove hands the entry to at most one caller, so a valid-number pop and a
                // timer pop racing on the same key cannot both report.
                lock (_lock) LstDial.TryRemove(key.toString(), out NumberDialed);

                if (NumberDialed != null)
                {
                        // Pop does not cancel the entry's timer, so detaching here matters. When
                        // the timer later fires, OnNumber is null and WaitForNumberTimeOut returns
                        // without calling back.
                        NumberDialed.OnNumber -= BufferedNumberDialed_OnNumber;

                    if (NumberDialed.DialedNumber.Length >= 3)
                    {
                        // The start is DateM, which Dialed refreshes on every digit, and the end
                        // is now. After a pause-triggered pop the duration therefore comes out
                        // near the 10-second delay; for example, 10.02 s becomes 10.
                        var DialedEventArgs = new DialedEventArgumen(aggregateGuid, deviceNumber, lineNumber, NumberDialed.DialedNumber, NumberDialed.DateM, DateTime.Now);

                        var lstPackets = WebModem.GenerateDialedResponse(new List<DialedEventArgumen>{DialedEventArgs}, aggregateGuid);

                        NumberDialed.swIsActive = false;

                        return lstPackets;
                    }

                    NumberDialed.swIsActive = false;
                }
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

            return null;
        }

        /// <summary>
        /// Pops the session only if one exists for the key and hands the packets Pop builds to
        /// the connection's WebModem, as the pause timer does.
        /// </summary>
        void SetEndDialed(object sender, short deviceNumber, short lineNumber, string serialNumber, Guid aggregateGuid)
        {
            try
            {
                var key = new ModemDeviceKey(deviceNumber, lineNumber, serialNumber);

                NumberDialedDet NumberDialed;
                LstDial.TryGetValue(key.toString(), out NumberDialed);
                if (NumberDialed != null)
                {
                    _ = NumberDialed.connection.Context.WebModem.DataReceived(Pop(sender,deviceNumber, lineNumber,serialNumber, aggregateGuid), NumberDialed.ConnectionUniqueId, NumberDialed.connection, NumberDialed.isTcp);
                }
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }

        public void EndDialed(object sender, short deviceNumber, short lineNumber, string serialNumber,Guid aggregateGuid)
        {
                SetEndDialed(sender,deviceNumber, lineNumber, serialNumber,aggregateGuid);
        }

        #endregion


    }

    /// <summary>
    /// Builds the string key for LstDial. The class defines no equality of its own, so only its
    /// toString text is used as the key.
    /// </summary>
    class ModemDeviceKey
    {
        public ModemDeviceKey(short DeviceNumber, short LineNumber, string SerialNumber)
        {
            this.DeviceNumber = DeviceNumber;
            this.LineNumber = LineNumber;
            this.SerialNumber = SerialNumber;
        }

        public short DeviceNumber
        {
            get;
            set;
        }
        public short LineNumber
        {
            get;
            set;
        }
        public string SerialNumber
        {
            get;
            set;
        }

        public string toString()
        {
            return string.Format("{0}/{1}/{2}", DeviceNumber,LineNumber, SerialNumber);
        }
    }

    /// <summary>
    /// One line's open dialing session: the digits so far, the connection details needed to report
    /// them later, and a restartable pause timer.
    /// </summary>
    public class NumberDialedDet : Serializable<NumberDialedDet>
    {
        private string _dialedNumber;

        public string serialNumber
        {
            get;
            set;
        }
        public event Func<object, NumberDialedDet, Task> OnNumber;

        /// <summary>
        /// Cancelled and replaced on every DialedNumber assignment, so only the newest token's wait
        /// can reach OnNumber.
        /// </summary>
        CancellationTokenSource _token = new CancellationTokenSource();


        /// <summary>
        /// Waits delay milliseconds, then raises OnNumber with this entry as both sender and
        /// argument. Cancellation by a newer digit ends the wait silently, and other errors are
        /// logged. The handler's returned Task is not awaited.
        /// </summary>
        async Task WaitForNumberTimeOut(int delay, CancellationToken token)
        {
            try
            {
                await Task.Delay(delay, token);

                if (OnNumber == null)
                    return;

                OnNumber(this, this);
            }
            catch (System.OperationCanceledException)
            {
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }

        public string DialedNumber
        {
            get { return _dialedNumber; }
            set
            {
                _dialedNumber = value;
                _token.Cancel();
                _token = new CancellationTokenSource();
                // Called without await, so the setter returns immediately while the wait runs in
                // the background.
                WaitForNumberTimeOut(10000,_token.Token);
            }
        }

        public string ConnectionUniqueId
        {
            get;
            set;

        }

        public Guid aggregateGuid
        {
            get;
            set;
        }

        public DateTime DateM { get; set; } = DateTime.Now;

        public ConnectionData connection
        {
            get;
            set;
        }

        public bool isTcp
        {
            get;
            set;
        }

        /// <summary>
        /// Set to false by Pop once the session has been removed.
        /// </summary>
        public bool swIsActive
        {
            get;
            set;
        }
        
        public short LineNumber
        {
            get;
            set;
        }

        public short DeviceNumber
        {
            get;
            set;
        }
       
    }



}
