/*
 * Turns one raw modem text message into modem packets and hands them to subscribers as typed
 * events. GeneratePacketAsync resets a per-thread result list and runs one parser per event kind
 * over the same text, in a fixed order. Each parser matches its pattern and reads the device and
 * line numbers, and most parsers reject a zero. It then builds an event argument carrying the
 * serial registered through SetSerial and wraps it in packets tagged with a ModemActions code. It
 * appends the packets to the result list and passes them, without awaiting, to
 * connection.Context.WebModem.DataReceived. DataReceived drops packets whose reference id it has
 * already seen, using one static list shared by all instances, and raises the event that matches
 * the packet's action code.
 */
using Newtonsoft.Json;
using PacketParser.Assistance;
using PacketParser.Entities.CRM.NewEvents;
using PacketParser.Entities.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
namespace PacketParser.Entities.CRM
{
    /// <summary>
    /// The static members parse text into packets. Each instance receives packets through its
    /// DataReceived overloads and raises its events, until Dispose sets IsDisposed and clears the
    /// subscribers.
    /// </summary>
    public class WebModem : INpDisposable, IReceiver
    {
        /// <summary>
        /// Holds the reference id of every packet that DataReceived has accepted, from any
        /// instance, because the field is static. The list only grows, and DataReceived guards it
        /// by locking on the list itself. Contains scans it linearly, so each check costs more as
        /// more packets are seen.
        /// </summary>
        private static List<Guid> _refrences = new List<Guid>();
        /// <summary>
        /// With ThreadStatic, each thread has its own list. GeneratePacketAsync assigns a new list
        /// at the start of each call and the Generate*Event helpers append to whatever list the
        /// current thread holds, so the helpers must run on the thread that made the reset. The
        /// shown call chain has no await, so it stays on that thread.
        /// </summary>
        [ThreadStatic]
        private static List<Packet> retVal;
        /// <summary>
        /// Each handler is a Func returning Task, so DataReceived can await every subscriber
        /// through Utilities.RaiseEvent. A null event means nobody is subscribed, and DataReceived
        /// then skips the packet for most action codes.
        /// </summary>
        public event Func<object, EventArgs.ConnectionEventArgs<AnswerEventArgument>, Task> AnswerEvent;
        public event Func<object, EventArgs.ConnectionEventArgs<DialedEventArgumen>, Task> DialedEvent;
        public event Func<object, EventArgs.ConnectionEventArgs<HookOffEventArgument>, Task> HookOffEvent;
        public event Func<object, EventArgs.ConnectionEventArgs<HookOnEventArgument>, Task> HookOnEvent;
        public event Func<object, EventArgs.ConnectionEventArgs<MissedCallEventArgument>, Task> MissEvent;
        public event Func<object, EventArgs.ConnectionEventArgs<NumberEventArgument>, Task> NumberEvent;
        public event Func<object, EventArgs.ConnectionEventArgs<OtherEventArgumant>, Task> DeviceConnecEvent;
        public event Func<object, EventArgs.ConnectionEventArgs<OtherEventArgumant>, Task> DeviceDisconnectEvent;
        public event Func<object, EventArgs.ConnectionEventArgs<RingEventArgument>, Task> RingEvent;
        public event Func<object, EventArgs.ConnectionEventArgs<LineDisconnectEventArgs>, Task> LineDisEvent;
        public event Func<object, EventArgs.ConnectionEventArgs<IncomingCallEventArgument>, Task> IncomingCallEvent;
        public event Func<object, EventArgs.ConnectionEventArgs<OutgoingCallEventArgument>, Task> OutgoingCallEvent;
        /// <summary>
        /// Left out of XML and JSON serialization. Dispose sets it once, and both DataReceived
        /// overloads check it before doing any work.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Returns the packets built from one message, and the same packets are also dispatched as
        /// a side effect. Null or empty data throws before the try block, so that exception reaches
        /// the caller unlogged. Each parser catches and logs its own failures, so an error in one
        /// event kind does not stop the kinds after it. The method contains no await, so its whole
        /// body runs synchronously on the calling thread, and the returned list is the
        /// thread-static instance the parsers filled.
        /// </summary>
        public static async Task<List<Packet>> GeneratePacketAsync(DateTime date, string data, bool isTcpEvent, string connectionUniqueId, ConnectionData connection, string content)
        {
            #region generate data Info
            // A new list is assigned rather than the old one cleared, so a list returned by an
            // earlier call on this thread keeps its contents.
            retVal = new List<Packet>();
            int lineNo = 0;
            if (string.IsNullOrEmpty(data))
            {
                throw new NullReferenceException(nameof(data));
            }
            try
            {
                // The lower-cased comparisons make both markers case-insensitive, so "TEST" also
                // matches. A matching message yields an empty list and raises no events.
                if (String.IsNullOrEmpty(data) || data.ToLower().Contains("test") || data.ToLower().Contains("pelvolor"))
                {
                    return retVal;
                }
                // Every parser receives the original data string. The removals GenerateDialedEvent
                // makes act on its own copy of the parameter, because strings are immutable and
                // passed by value, so later parsers still see the full text. Packets land in
                // retVal grouped by kind, in the order of these calls.
                GenerateDialedEvent(date, data, connection, connectionUniqueId, isTcpEvent, content);
                GenerateDialedFromServerEvent(data, connection, connectionUniqueId, isTcpEvent, content);
                GenerateRingEvent(data, connection, connectionUniqueId, isTcpEvent, content);
                GenerateNumberEvent(data, connection, connectionUniqueId, isTcpEvent, content: content);
                GenerateHookOnEvent(data, connection, connectionUniqueId, isTcpEvent, content: content);
                GenerateHookOffEvent(data, connection, connectionUniqueId, isTcpEvent, content: content);
                GenerateDeviceConnectEvent(data, connection, connectionUniqueId, isTcpEvent, content: content);
                GenerateDeviceDisConnectEvent(data, connection, connectionUniqueId, isTcpEvent, content: content);
                GenerateMissedCallEvent(data, connection, connectionUniqueId, isTcpEvent, content: content);
                GenerateAnswerEvent(data, connection, connectionUniqueId, isTcpEvent, content: content);
                GenerateLineDisconnectEvent(data, connection, connectionUniqueId, isTcpEvent, content: content);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{lineNo}");
            }
            #endregion
            return retVal;
        }
        /// <summary>
        /// Reads one or more dialed matches. A value that is missing or empty keeps its default: 0
        /// for the device and line numbers, "" for the short number. A zero line or device number
        /// throws, and because the catch sits outside the loop, that also abandons the remaining
        /// dialed matches. This is the only parser that uses the date, and it gets its packets from
        /// NumberDialed.CallerIdInstance.Dialed rather than from a Generate*Request helper.
        /// </summary>
        private static void GenerateDialedEvent(DateTime date, string data, ConnectionData connection, string connectionUniqueId, bool isTcpEvent, string content = null)
        {
            try
            {
                var d = RegexInfo.Calc(data, ModemRegex.RegexDialed, content);
                if (d != null && d.Any())
                {
                    foreach (var item in d)
                    {
                        data = data.ToLower().Replace(item.ToLower(), "");

                        var values = RegexInfo.CalcNumber(item, ModemRegex.RegexDialed);
                        short deviceNo = 0, lineNo = 0;
                        string shortNo = "";
                        if (values.Count > 0 && !string.IsNullOrEmpty(values[0]))
                        {
                            deviceNo = Utilities.ParseToShort(values[0]);
                        }
                        if (values.Count > 1 && !string.IsNullOrEmpty(values[1]))
                        {
                            lineNo = Utilities.ParseToShort(values[1]);
                        }
                        if (values.Count >= 3 && !string.IsNullOrEmpty(values[2]))
                        {
                            shortNo = Text.RemoveNoNumbers(values[2], "");
                        }
                        // The line number is checked before the device number, so a match where
                        // both are zero is reported as a line-number error.
                        if (lineNo == 0)
                        {
                            throw new Exception($"Generate Dialed Event!!!! Line Number is:{lineNo}");
                        }
                        if (deviceNo == 0)
                        {
                            throw new Exception($"Generate Dialed Event!!!! Device Number is:{deviceNo}");
                        }
                        var retPacket = NumberDialed.CallerIdInstance.Dialed(Guid.NewGuid(), GetSerial(deviceNo),
                        deviceNo, lineNo, Utilities.ParseToShort(shortNo), connectionUniqueId, connection, isTcpEvent, date);
                        // Only a non-null result is recorded and dispatched. The Task returned by
                        // DataReceived is discarded, so subscribers run without being awaited
                        // here, and DataReceived logs its own errors.
                        if (retPacket != null)
                        {
                            retVal.AddRange(retPacket);                            
                            _ = connection.Context.WebModem.DataReceived(retPacket, connectionUniqueId, connection, isTcpEvent);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return;
        }
        /// <summary>
        /// Reads dialed-from-server matches into four values: device, line, a short code and a text
        /// value, where null becomes "". Unlike the plain dialed path, there is no zero check on
        /// the device or line number. Packets are built before the length test but are recorded and
        /// dispatched only when the argument's Number, trimmed, is non-blank and the untrimmed
        /// value is at least three characters long. A Number of "12" is therefore dropped.
        /// </summary>
        private static void GenerateDialedFromServerEvent(string data, ConnectionData connection, string connectionUniqueId, bool isTcpEvent, string content)
        {
            try
            {
                var d = RegexInfo.Calc(data, ModemRegex.RegexDialedFromServer, content);
                if (d != null && d.Count > 0)
                {
                    foreach (var item in d)
                    {
                        // CalcDialFromServer receives the whole match list as well as the current
                        // item. Indexes 0 to 3 are read without a Count check, so a shorter result
                        // throws, and the catch below logs it.
                        var values = RegexInfo.CalcDialFromServer(item, d);
                        var deviceNo = Utilities.ParseToShort(values[0]);
                        var lineNo = Utilities.ParseToShort(values[1]);
                        var decode = Utilities.ParseToShort(values[2]);
                        var shortValue = values[3] ?? "";
                        var dialed = new DialedEventArgumen(Guid.NewGuid(), deviceNo, lineNo, decode, shortValue,
                            isTcpEvent, GetSerial(deviceNo));
                        var packets = GenerateDialedFromServerRequest(new List<DialedEventArgumen> { dialed }, new Guid());
                        if (dialed.Number.Trim() != "" && dialed.Number.Length >= 3)
                        {
                            retVal.AddRange(packets);                            
                            _ = connection.Context.WebModem.DataReceived(packets, connectionUniqueId, connection, isTcpEvent);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Reads ring matches: values[0] is the device, values[1] the line and values[3] the ring
        /// number, while values[2] is not read. The argument is built before validation, but a zero
        /// line or device throws before any packet is made. That throw also skips the remaining
        /// ring matches.
        /// </summary>
        private static void GenerateRingEvent(string data, ConnectionData connection, string connectionUniqueId, bool isTcpEvent, string content)
        {
            try
            {
                var d = RegexInfo.Calc(data, ModemRegex.RegexRing, content);
                if (d != null && d.Count > 0)
                {
                    foreach (var item in d)
                    {
                        var values = RegexInfo.CalcOtherEvent(item, ModemRegex.RegexRing);
                        var deviceNo = Utilities.ParseToShort(values[0]);
                        var lineNo = Utilities.ParseToShort(values[1]);
                        Guid guid = Guid.NewGuid();
                        var ringEvent = new RingEventArgument(guid, deviceNo, lineNo, Utilities.ParseToShort(values[3]),
                            isTcpEvent, GetSerial(deviceNo));
                        if (lineNo == 0)
                        {
                            throw new Exception($"Generate Ring Event!!!! Line Number is:{lineNo}");
                        }
                        if (deviceNo == 0)
                        {
                            throw new Exception($"Generate Ring Event!!!! Device Number is:{deviceNo}");
                        }
                        // The request gets its own fresh Guid, separate from the guid given to the
                        // argument. The console message prints the argument's guid, not this one.
                        var packet = GenerateRingRequest(new List<RingEventArgument> { ringEvent }, Guid.NewGuid());
                        if (ringEvent.LineNumber > 0)
                        {
                            retVal.AddRange(packet);
                            _ = connection.Context.WebModem.DataReceived(packet, connectionUniqueId, connection, isTcpEvent);                            
                            // Writes a trace line to the console for each emitted ring, showing
                            // the line, device, serial, ring number and the argument's guid.
                            Console.WriteLine($"Ring Event fired! line:{ringEvent.LineNumber}//Device:{ringEvent.DeviceNumber}" +
                                $"//Serial:{ringEvent.DeviceSerial}//RingNo({ringEvent.RingNo}) PacketRefrence:{guid}");

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Builds caller-id number events. The third value, after Text.RemoveNoNumbers, is
        /// normalized: anything longer than 10 characters keeps its last 10 behind a leading "0".
        /// For example, "12345678901234" becomes "5678901234" and then "05678901234", while 10
        /// characters or fewer pass through unchanged. Only numbers that are non-blank and at least
        /// three characters long are emitted.
        /// </summary>
        private static void GenerateNumberEvent(string data, ConnectionData connection, string connectionUniqueId, bool isTcpEvent, string path = null, string content = null)
        {
            // True when the message contains "callerid" in any letter case. The null-conditional
            // chain plus GetValueOrDefault makes a null data value give false instead of throwing.
            bool callerIDInString = (data?.ToLower()?.Contains("CallerID".ToLower())).GetValueOrDefault();
            bool eventCreated = false;
            try
            {
                var d = RegexInfo.Calc(data, ModemRegex.RegexCallerIdNumber, content);
                if (d != null && d.Any())
                {
                    foreach (var item in d)
                    {
                        var values = RegexInfo.CalcNumber(item, ModemRegex.RegexCallerIdNumber);
                        var cpn = Text.RemoveNoNumbers(values[2], "");
                        var CallerIdNumber = "";
                        if (cpn.Length > 10)
                        {
                            CallerIdNumber = "0" + cpn.Substring(cpn.Length - 10, 10);
                        }
                        else
                        {
                            CallerIdNumber = cpn;
                        }
                        var deviceNo = Utilities.ParseToShort(values[0]);
                        var lineNo = Utilities.ParseToShort(values[1]);
                        if (lineNo == 0)
                        {
                            throw new Exception($"Generate Number Event!!!! Line Number is:{lineNo}");
                        }
                        if (deviceNo == 0)
                        {
                            throw new Exception($"Generate Number Event!!!! Device Number is:{deviceNo}");
                        }
                        // The same refId goes into the argument and the request, unlike the ring
                        // path, which uses two different ids.
                        var refId = Guid.NewGuid();
                        var numb = new NumberEventArgument(CallerIdNumber, refId, deviceNo, lineNo, isTcpEvent, GetSerial(deviceNo));
                        var packets = GenerateNumberRequest(new List<NumberEventArgument> { numb }, refId);
                        if (numb.CallerIdNumber.Trim() != "" && numb.CallerIdNumber.Length >= 3)
                        {
                            retVal.AddRange(packets);                            
                            _ = connection.Context.WebModem.DataReceived(packets, connectionUniqueId, connection, isTcpEvent);
                            eventCreated = true;
                        }

                    }
                }
                // When the message mentions caller ID but no number packet was produced, this
                // throws so that the catch writes the raw data to the error log. Both operands are
                // plain bools, so the non-short-circuit & gives the same result as &&.
                if (!eventCreated & callerIDInString)
                {
                    throw new Exception("event not fired! data:" + data);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Reads hook-on matches. A zero line or device throws and ends this kind's loop. Every
        /// valid match is recorded and dispatched, with no further filter, and one guid is shared
        /// by the argument and its request.
        /// </summary>
        private static void GenerateHookOnEvent(string data, ConnectionData connection, string connectionUniqueId, bool isTcpEvent, string path = null, string content = null)
        {
            try
            {
                var d = RegexInfo.Calc(data, ModemRegex.RegexHookOn, content);
                if (d != null && d.Count > 0)
                {
                    foreach (var item in d)
                    {
                        var values = RegexInfo.CalcOtherEvent(item, ModemRegex.RegexHookOn);
                        var deviceNo = Utilities.ParseToShort(values[0]);
                        var lineNo = Utilities.ParseToShort(values[1]);
                        if (lineNo == 0)
                        {
                            throw new Exception($"Generate Hook On Event!!!! Line Number is:{lineNo}");
                        }
                        if (deviceNo == 0)
                        {
                            throw new Exception($"Generate Hook On Event!!!! Device Number is:{deviceNo}");
                        }
                        var guid = Guid.NewGuid();
                        var hookOn = new HookOnEventArgument(guid, deviceNo, lineNo, isTcpEvent, GetSerial(deviceNo));
                        var packets = GenerateHookOnRequest(new List<HookOnEventArgument> { hookOn }, guid);
                        retVal.AddRange(packets);
                        _ = connection.Context.WebModem.DataReceived(packets, connectionUniqueId, connection, isTcpEvent);
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Hook-off parsing follows the same pattern as hook-on: it validates the line, then the
        /// device, shares one guid between argument and request, and always emits a valid match.
        /// </summary>
        private static void GenerateHookOffEvent(string data, ConnectionData connection, string connectionUniqueId, bool isTcpEvent, string path = null, string content = null)
        {
            try
            {
                var d = RegexInfo.Calc(data, ModemRegex.RegexHookOff, content);
                if (d != null && d.Count > 0)
                {
                    foreach (var item in d)
                    {
                        var values = RegexInfo.CalcOtherEvent(item, ModemRegex.RegexHookOff);
                        var deviceNo = Utilities.ParseToShort(values[0]);
                        var lineNo = Utilities.ParseToShort(values[1]);
                        if (lineNo == 0)
                        {
                            throw new Exception($"Generate Hook Off Event!!!! Line Number is:{lineNo}");
                        }
                        if (deviceNo == 0)
                        {
                            throw new Exception($"Generate Hook Off Event!!!! Device Number is:{deviceNo}");
                        }
                        var guid = Guid.NewGuid();
                        var hookOff = new HookOffEventArgument(guid, deviceNo, lineNo, isTcpEvent, GetSerial(deviceNo));
                        var packets = GenerateHookOffRequest(new List<HookOffEventArgument> { hookOff }, guid);
                        retVal.AddRange(packets);
                        _ = connection.Context.WebModem.DataReceived(packets, connectionUniqueId, connection, isTcpEvent);
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Device-connect matches skip the zero checks. values[1] is parsed as the second number,
        /// and values[2] and values[3] are passed through as they are, possibly null. Packets are
        /// recorded and dispatched only when the built argument's Action is non-null.
        /// </summary>
        private static void GenerateDeviceConnectEvent(string data, ConnectionData connection, string connectionUniqueId, bool isTcpEvent, string path = null, string content = null)
        {
            try
            {
                var d = RegexInfo.Calc(data, ModemRegex.RegexDeviceConnect, content);
                if (d != null && d.Count > 0)
                {
                    foreach (var item in d)
                    {
                        var values = RegexInfo.CalcOtherEvent(item, ModemRegex.RegexDeviceConnect);
                        var deviceNo = Utilities.ParseToShort(values[0]);
                        var guid = Guid.NewGuid();
                        var connect = new OtherEventArgumant(guid, deviceNo, Utilities.ParseToShort(values[1]),
                            values[2], values[3], isTcpEvent, GetSerial(deviceNo));
                        var packets = GenerateDeviceConnectRequest(new List<OtherEventArgumant> { connect }, guid);
                        if (connect.Action != null)
                        {
                            retVal.AddRange(packets);
                            _ = connection.Context.WebModem.DataReceived(packets, connectionUniqueId, connection, isTcpEvent);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Same as device-connect, except that null text values become "" before the argument is
        /// built. The serial lookup parses values[0] a second time, which gives the same number as
        /// deviceNo.
        /// </summary>
        private static void GenerateDeviceDisConnectEvent(string data, ConnectionData connection, string connectionUniqueId, bool isTcpEvent, string path = null, string content = null)
        {
            try
            {
                var d = RegexInfo.Calc(data, ModemRegex.RegexDeviceDisconnect, content);
                if (d != null && d.Count > 0)
                {
                    foreach (var item in d)
                    {
                        var values = RegexInfo.CalcOtherEvent(item, ModemRegex.RegexDeviceDisconnect);
                        var deviceNo = Utilities.ParseToShort(values[0]);

                        var guid = Guid.NewGuid();
                        var connect = new OtherEventArgumant(guid, deviceNo, Utilities.ParseToShort(values[1]),
                            values[2] ?? "", values[3] ?? "", isTcpEvent, GetSerial(Utilities.ParseToShort(values[0])));
                        var packets = GenerateDeviceDisConnectRequest(new List<OtherEventArgumant> { connect }, guid);
                        if (connect.Action != null)
                        {
                            retVal.AddRange(packets);
                            _ = connection.Context.WebModem.DataReceived(packets, connectionUniqueId, connection, isTcpEvent);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Missed-call matches validate the line, then the device, and carry values[2] (null
        /// becomes "") as extra text. Every valid match is emitted.
        /// </summary>
        private static void GenerateMissedCallEvent(string data, ConnectionData connection, string connectionUniqueId, bool isTcpEvent, string path = null, string content = null)
        {
            try
            {
                var d = RegexInfo.Calc(data, ModemRegex.RegexMissCall, content);
                if (d != null && d.Count > 0)
                {
                    foreach (var item in d)
                    {
                        var values = RegexInfo.CalcOtherEvent(item, ModemRegex.RegexMissCall);
                        var deviceNo = Utilities.ParseToShort(values[0]);
                        var lineNo = Utilities.ParseToShort(values[1]);
                        if (lineNo == 0)
                        {
                            throw new Exception($"Generate Missed Call Event!!!! Line Number is:{lineNo}");
                        }
                        if (deviceNo == 0)
                        {
                            throw new Exception($"Generate Missed Call Event!!!! Device Number is:{deviceNo}");
                        }
                        var guid = Guid.NewGuid();
                        var miss = new MissedCallEventArgument(guid, deviceNo, lineNo, values[2] ?? "",
                            isTcpEvent, GetSerial(deviceNo));
                        var packets = GenerateMissedCallRequest(new List<MissedCallEventArgument> { miss }, guid);
                        retVal.AddRange(packets);
                        _ = connection.Context.WebModem.DataReceived(packets, connectionUniqueId, connection, isTcpEvent);
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        private static void GenerateAnswerEvent(string data, ConnectionData connection, string connectionUniqueId, bool isTcpEvent, string path = null, string content = null)
        {
            try
            {
                var d = RegexInfo.Calc(data, ModemRegex.RegexAnswer, content);
                if (d != null && d.Count > 0)
                {
                    foreach (var item in d)
                    {
                        var values = RegexInfo.CalcOtherEvent(item, ModemRegex.RegexAnswer);
                        var deviceNo = Utilities.ParseToShort(values[0]);
                        var lineNo = Utilities.ParseToShort(values[1]);
                        if (lineNo == 0)
                        {
                            throw new Exception($"Generate Answer Event!!!! Line Number is:{lineNo}");
                        }
                        if (deviceNo == 0)
                        {
                            throw new Exception($"Generate Answer Event!!!! Device Number is:{deviceNo}");
                        }
                        var guid = Guid.NewGuid();
                        var answer = new AnswerEventArgument(guid, deviceNo, lineNo, isTcpEvent, GetSerial(deviceNo));
                        var packets = GenerateAnswerRequest(new List<AnswerEventArgument> { answer }, guid);
                        retVal.AddRange(packets);
                        _ = connection.Context.WebModem.DataReceived(packets, connectionUniqueId, connection, isTcpEvent);
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Line-disconnect matches have no zero checks and are always emitted. SetSerial rejects
        /// device numbers of zero or below, so a match with device 0 always carries an empty
        /// serial.
        /// </summary>
        private static void GenerateLineDisconnectEvent(string data, ConnectionData connection, string connectionUniqueId, bool isTcpEvent, string path = null, string content = null)
        {
            try
            {
                var d = RegexInfo.Calc(data, ModemRegex.RegexLineDisconnect, content);
                if (d != null && d.Count > 0)
                {
                    foreach (var item in d)
                    {
                        var values = RegexInfo.CalcOtherEvent(item, ModemRegex.RegexLineDisconnect);
                        var deviceNo = Utilities.ParseToShort(values[0]);
                        var lineNo = Utilities.ParseToShort(values[1]);
                        var guid = Guid.NewGuid();
                        var lineDis = new LineDisconnectEventArgs(guid, deviceNo, lineNo, isTcpEvent, GetSerial(deviceNo));
                        var packets = GenerateLineDisconnectRequest(new List<LineDisconnectEventArgs> { lineDis }, guid);
                        retVal.AddRange(packets);
                        _ = connection.Context.WebModem.DataReceived(packets, connectionUniqueId, connection, isTcpEvent);
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Public and wraps dialed arguments in packets with action code 1, the value of
        /// ModemActions.Dialed, plus the guid as the single reference string. A null input returns
        /// null, and any exception is logged and then rethrown.
        /// </summary>
        public static List<Packet> GenerateDialedResponse(IEnumerable<DialedEventArgumen> dialed, Guid guid)
        {
            using var performanceMeasuringTool = new JaegerMonitor();
            try
            {
                return dialed == null ? null : Utilities.GeneratePackets(dialed, PacketType.Modem, 1, new[] { guid.ToString() });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        /// <summary>
        /// Same packet building as GenerateDialedResponse, also with action code 1, but reachable
        /// only from inside this class.
        /// </summary>
        private static List<Packet> GenerateDialedFromServerRequest(IEnumerable<DialedEventArgumen> dialed, Guid guid)
        {
            using var performanceMeasuringTool = new JaegerMonitor();
            try
            {
                return dialed == null ? null : Utilities.GeneratePackets(dialed, PacketType.Modem, 1, new[] { guid.ToString() });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        /// <summary>
        /// Each Generate*Request helper follows this shape. A null input returns null. Otherwise
        /// Utilities.GeneratePackets receives PacketType.Modem, the ModemActions code cast to
        /// short, and the guid as a string. The JaegerMonitor lives for the call and is disposed on
        /// return, and an exception is logged then rethrown so the calling parser's catch sees it.
        /// </summary>
        private static List<Packet> GenerateRingRequest(IEnumerable<RingEventArgument> ring, Guid guid)
        {
            using var performanceMeasuringTool = new JaegerMonitor();
            try
            {
                return ring == null ? null : Utilities.GeneratePackets(ring, PacketType.Modem, (short)ModemActions.Ring, new[] { guid.ToString() });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        /// <summary>
        /// Unlike the other request helpers, this one logs and returns null instead of rethrowing.
        /// </summary>
        private static List<Packet> GenerateNumberRequest(IEnumerable<NumberEventArgument> number, Guid guid)
        {
            using var performanceMeasuringTool = new JaegerMonitor();
            try
            {
                return number == null ? null : Utilities.GeneratePackets(number, PacketType.Modem, (short)ModemActions.CallerIdNumber, new[] { guid.ToString() });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        private static List<Packet> GenerateHookOnRequest(IEnumerable<HookOnEventArgument> hookOn, Guid guid)
        {
            using var performanceMeasuringTool = new JaegerMonitor();
            try
            {
                return hookOn == null ? null : Utilities.GeneratePackets(hookOn, PacketType.Modem, (short)ModemActions.HookOn, new[] { guid.ToString() });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        private static List<Packet> GenerateHookOffRequest(IEnumerable<HookOffEventArgument> hookOff, Guid guid)
        {
            using var performanceMeasuringTool = new JaegerMonitor();
            try
            {
                return hookOff == null ? null : Utilities.GeneratePackets(hookOff, PacketType.Modem, (short)ModemActions.HookOff, new[] { guid.ToString() });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        private static List<Packet> GenerateDeviceConnectRequest(IEnumerable<OtherEventArgumant> connect, Guid guid)
        {
            using var performanceMeasuringTool = new JaegerMonitor();
            try
            {
                return connect == null ? null : Utilities.GeneratePackets(connect, PacketType.Modem, (short)ModemActions.DeviceConnect, new[] { guid.ToString() });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        private static List<Packet> GenerateDeviceDisConnectRequest(IEnumerable<OtherEventArgumant> disConnect, Guid guid)
        {
            using var performanceMeasuringTool = new JaegerMonitor();
            try
            {
                return disConnect == null ? null : Utilities.GeneratePackets(disConnect, PacketType.Modem, (short)ModemActions.DeviceDisConnect, new[] { guid.ToString() });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        private static List<Packet> GenerateMissedCallRequest(IEnumerable<MissedCallEventArgument> missedCall, Guid guid)
        {
            using var performanceMeasuringTool = new JaegerMonitor();
            try
            {
                return missedCall == null ? null : Utilities.GeneratePackets(missedCall, PacketType.Modem, (short)ModemActions.MissedCall, new[] { guid.ToString() });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        private static List<Packet> GenerateAnswerRequest(IEnumerable<AnswerEventArgument> answer, Guid guid)
        {
            using var performanceMeasuringTool = new JaegerMonitor();
            try
            {
                return answer == null ? null : Utilities.GeneratePackets(answer, PacketType.Modem, (short)ModemActions.Answer, new[] { guid.ToString() });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        private static List<Packet> GenerateLineDisconnectRequest(IEnumerable<LineDisconnectEventArgs> lineDisconnect, Guid guid)
        {
            using var performanceMeasuringTool = new JaegerMonitor();
            try
            {
                return lineDisconnect == null ? null : Utilities.GeneratePackets(lineDisconnect, PacketType.Modem, (short)ModemActions.LineDisconnect, new[] { guid.ToString() });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        /// <summary>
        /// Builds incoming-call packets with action code 13 in the same way as the other request
        /// helpers.
        /// </summary>
        private static List<Packet> GenerateIncomingCallRequest(IEnumerable<IncomingCallEventArgument> incCall, Guid guid)
        {
            using var performanceMeasuringTool = new JaegerMonitor();
            try
            {
                return incCall == null ? null : Utilities.GeneratePackets(incCall, PacketType.Modem, (short)ModemActions.IncomingCall, new[] { guid.ToString() });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        /// <summary>
        /// Builds outgoing-call packets with action code 14 in the same way as the other request
        /// helpers.
        /// </summary>
        private static List<Packet> GenerateOutgoingCallRequest(IEnumerable<OutgoingCallEventArgument> outCall, Guid guid)
        {
            using var performanceMeasuringTool = new JaegerMonitor();
            try
            {
                return outCall == null ? null : Utilities.GeneratePackets(outCall, PacketType.Modem, (short)ModemActions.OutgoingCall, new[] { guid.ToString() });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        /// <summary>
        /// These codes are written into Packet.PacketActions as shorts and read back in
        /// DataReceived. Codes 3 and 4 are not defined, but casting them to this enum still
        /// succeeds.
        /// </summary>
        private enum ModemActions : int
        {
            Unknown = 0,
            Dialed = 1,
            HookOn = 2,
            HookOff = 5,
            MissedCall = 6,
            Ring = 7,
            CallerIdNumber = 8,
            DeviceConnect = 9,
            DeviceDisConnect = 10,
            Answer = 11,
            LineDisconnect = 12,
            IncomingCall = 13,
            OutgoingCall = 14
        };
        /// <summary>
        /// A process-wide map from device number to serial. SetSerial fills it and GetSerial reads
        /// it for every event argument. Because of SetSerial's checks, keys are always positive and
        /// values never empty.
        /// </summary>
        private static ConcurrentDictionary<short, string> DeviceNumberToserial = new ConcurrentDictionary<short, string>();
        /// <summary>
        /// Both argument checks throw before the try block, so they reach the caller unlogged.
        /// Removing and then adding replaces any earlier serial for the device; for example,
        /// calling with (3, "A") and then (3, "B") leaves "B".
        /// </summary>
        public static void SetSerial(short deviceNumber, string serialNumber)
        {
            if (string.IsNullOrEmpty(serialNumber))
            {
                throw new ArgumentException(nameof(serialNumber));
            }
            if (deviceNumber <= 0)
            {
                throw new ArgumentException(nameof(deviceNumber));
            }
            try
            {
                DeviceNumberToserial.TryRemove(deviceNumber, out _);
                DeviceNumberToserial.TryAdd(deviceNumber, serialNumber);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Returns the registered serial or "" when none is known. For example, a device that was
        /// never passed to SetSerial, or device 0, yields "".
        /// </summary>
        private static string GetSerial(short deviceNumber)
        {
            try
            {
                if (DeviceNumberToserial.TryGetValue(deviceNumber, out string serial))
                {
                    return serial;
                }
                return "";
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }
        /// <summary>
        /// Dispatches a batch in order, awaiting each packet before the next. A null list does
        /// nothing and null entries are skipped. The disposed check is inside the try, so here an
        /// ObjectDisposedException is logged rather than propagated. Any exception from the
        /// single-packet overload, including cancellation, is caught and logged here, which stops
        /// the rest of the batch.
        /// </summary>
        public async Task DataReceived(List<Packet> packs, string connectionUniqueId, ConnectionData connection, bool isTcp)
        {
            try
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(this.GetType().Name);
                }
                if (packs != null)
                {
                    foreach (var item in packs)
                    {
                        if (item == null)
                        {
                            continue;
                        }
                        await DataReceived(item, connectionUniqueId, connection, isTcp);
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Dispatches one packet. The disposed check sits outside the try, so
        /// ObjectDisposedException reaches the caller. Packets with a reference id already seen by
        /// any instance return without raising anything.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection, bool isTcp)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using var performanceMeasuringTool = new JaegerMonitor();
            try
            {
                if (pack == null)
                {
                    return;
                }
                // The id is recorded before the subscriber check below. So a packet arriving while
                // nobody is subscribed is still marked as seen, and a later packet with the same
                // id will not be raised either.
                lock (_refrences)
                {
                    if (_refrences.Contains(pack.PacketReferenceId))
                    {
                        return;
                    }
                    _refrences.Add(pack.PacketReferenceId);
                }
                // PacketActions is cast to ModemActions. Codes outside the defined values go to
                // the default branch.
                switch ((ModemActions)pack.PacketActions)
                {
                    case ModemActions.HookOff:
                        {
                            // With no subscriber, the packet is dropped silently; most cases below
                            // do the same.
                            if (HookOffEvent == null)
                            {
                                return;
                            }

                            var arg = new EventArgs.ConnectionEventArgs<HookOffEventArgument>(pack,
                                connectionUniqueId, connection) { IsTcpEvent = isTcp };
                            // Handlers receive the connection's cancellation token. A cancellation
                            // leaves through the OperationCanceledException rethrow below.
                            await Utilities.RaiseEvent(HookOffEvent, this, arg, connection.cancellationToken);
                            break;
                        }
                    case ModemActions.Ring:
                        {
                            if (RingEvent == null)
                            {
                                return;
                            }

                            var arg = new EventArgs.ConnectionEventArgs<RingEventArgument>(pack,
                                    connectionUniqueId, connection) { IsTcpEvent = isTcp };
                            await Utilities.RaiseEvent(RingEvent, this, arg, connection.cancellationToken);
                            break;
                        }
                    case ModemActions.CallerIdNumber:
                        {
                            // Unlike the other cases, a missing caller-id subscriber throws. The
                            // general catch below logs it, so the caller still sees no exception.
                            if (NumberEvent == null)
                            {
                                throw new Exception("Number handler is null!!");
                            }

                            var arg = new EventArgs.ConnectionEventArgs<NumberEventArgument>(pack,
                                    connectionUniqueId, connection) { IsTcpEvent = isTcp };
                            await Utilities.RaiseEvent(NumberEvent, this, arg, connection.cancellationToken);
                            break;
                        }
                    case ModemActions.HookOn:
                        {
                            if (HookOnEvent == null)
                            {
                                return;
                            }

                            var arg = new EventArgs.ConnectionEventArgs<HookOnEventArgument>(pack,
                                    connectionUniqueId, connection) { IsTcpEvent = isTcp };
                            await Utilities.RaiseEvent(HookOnEvent, this, arg, connection.cancellationToken);

                            break;
                        }
                    case ModemActions.DeviceConnect:
                        {
                            if (DeviceConnecEvent == null)
                            {
                                return;
                            }

                            var arg = new EventArgs.ConnectionEventArgs<OtherEventArgumant>(pack,
                                    connectionUniqueId, connection) { IsTcpEvent = isTcp };
                            await Utilities.RaiseEvent(DeviceConnecEvent, this, arg, connection.cancellationToken);
                            break;
                        }
                    case ModemActions.DeviceDisConnect:
                        {
                            if (DeviceDisconnectEvent == null)
                            {
                                return;
                            }

                            var arg = new EventArgs.ConnectionEventArgs<OtherEventArgumant>(pack,
                                    connectionUniqueId, connection) { IsTcpEvent = isTcp };
                            await Utilities.RaiseEvent(DeviceDisconnectEvent, this, arg, connection.cancellationToken);
                            break;
                        }
                    case ModemActions.LineDisconnect:
                        {
                            if (LineDisEvent == null)
                            {
                                return;
                            }

                            var arg = new EventArgs.ConnectionEventArgs<LineDisconnectEventArgs>(pack,
                                    connectionUniqueId, connection) { IsTcpEvent = isTcp };
                            await Utilities.RaiseEvent(LineDisEvent, this, arg, connection.cancellationToken);
                            break;
                        }
                    case ModemActions.MissedCall:
                        {
                            if (MissEvent == null)
                            {
                                return;
                            }

                            var arg = new EventArgs.ConnectionEventArgs<MissedCallEventArgument>(pack,
                                    connectionUniqueId, connection) { IsTcpEvent = isTcp };
                            await Utilities.RaiseEvent(MissEvent, this, arg, connection.cancellationToken);
                            break;
                        }
                    case ModemActions.Answer:
                        {
                            if (AnswerEvent == null)
                            {
                                return;
                            }

                            var arg = new EventArgs.ConnectionEventArgs<AnswerEventArgument>(pack,
                                    connectionUniqueId, connection) { IsTcpEvent = isTcp };
                            await Utilities.RaiseEvent(AnswerEvent, this, arg, connection.cancellationToken);
                            break;
                        }
                    case ModemActions.Dialed:
                        {
                            if (DialedEvent == null)
                            {
                                return;
                            }

                            var arg = new EventArgs.ConnectionEventArgs<DialedEventArgumen>(pack,
                                    connectionUniqueId, connection) { IsTcpEvent = isTcp };
                            await Utilities.RaiseEvent(DialedEvent, this, arg, connection.cancellationToken);
                            break;
                        }
                    // Unknown (0), IncomingCall (13), OutgoingCall (14) and undefined codes such
                    // as 3 have no case of their own, so they are logged as unhandled.
                    default:
                        WebErrorLog.ErrorLogInstance.StartLog($"WebModem Packet with type:{pack.PacketActions} not handled");
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Calling Dispose again does nothing, because the flag is checked first. Setting the flag
        /// before clearing the events means any later DataReceived call throws
        /// ObjectDisposedException. Each event field is set to null, which drops every subscriber;
        /// the null checks do not change the result.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                IsDisposed = true;
                if (AnswerEvent != null) { AnswerEvent = null; }
                if (DialedEvent != null) { DialedEvent = null; }
                if (HookOffEvent != null) { HookOffEvent = null; }
                if (MissEvent != null) { MissEvent = null; }
                if (NumberEvent != null) { NumberEvent = null; }
                if (DeviceConnecEvent != null) { DeviceConnecEvent = null; }
                if (HookOnEvent != null) { HookOnEvent = null; }
                if (RingEvent != null) { RingEvent = null; }
                if (LineDisEvent != null) { LineDisEvent = null; }
                if (DeviceDisconnectEvent != null) { DeviceDisconnectEvent = null; }
                if (IncomingCallEvent != null) { IncomingCallEvent = null; }
                if (OutgoingCallEvent != null) { OutgoingCallEvent = null; }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// This overload has no TCP flag and forwards with isTcp set to false.
        /// </summary>
        public Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData Connection)
        {
            return DataReceived(pack, ConnectionUniqueId, Connection, false);
        }
        /// <summary>
        /// Casting a short to an enum does not throw, so undefined codes return their digits. For
        /// example, 7 gives "Ring" and 3 gives "3". Errors are logged through WebErrorLog.Instance,
        /// not ErrorLogInstance.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                var getName = (ModemActions)action;
                return getName.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }
        /// <summary>
        /// Returns the display name that Utilities.GetDisplay gives for the code. If that throws,
        /// the result is "Error(n)", for example "Error(3)".
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return Utilities.GetDisplay((ModemActions)action);
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }
    }
}
