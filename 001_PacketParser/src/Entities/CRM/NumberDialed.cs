/*
 * Collects dialed digits for each device line and turns a finished number into dialed-event
 * packets. The single shared instance keeps LstDial, keyed by device, line and serial, with one
 * NumberDialedDet per line. Dialed appends each digit and restarts that entry's 10-second timer.
 * The number is popped as soon as it parses as valid, when the timer fires, or when EndDialed is
 * called. Pop removes the entry and, if it holds at least three digits, builds packets through
 * WebModem.GenerateDialedResponse.
 */
using PacketParser.Entities.CRM;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Entities.CRM
{
    public class NumberDialed : Serializable<NumberDialed>
    {

        /// <summary>
        /// The instance lives in the nested class's static readonly field, so the runtime's type
        /// initializer creates it at most once.
        /// </summary>
        public static NumberDialed CallerIdInstance => NestedNumberDialed.instance;
        public Thread Thread;
        public ConcurrentDictionary<string, NumberDialedDet> LstDial = new ConcurrentDictionary<string, NumberDialedDet>();
        /// <summary>
        /// Guards the lookup-then-add in Dialed and the removal in Pop, so a digit and a timeout on
        /// the same line do not interleave.
        /// </summary>
        private object _lock = new object();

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
        /// Adds one digit for a line. It returns packets only when the digits collected so far
        /// already form a valid number; otherwise, or on an exception, it returns null and leaves
        /// the timer to finish the number.
        /// </summary>
        public List<Packet> Dialed(Guid eventGuid, string serialNumber, Int16 deviceNumber, Int16 lineNumber, Int16 dialedNumber, string connectionUniqueId, ConnectionData connection, bool isTcp, DateTime date)
        {
            try
            {
                lock (_lock)
                {
                    var key = new ModemDeviceKey(deviceNumber, lineNumber, serialNumber);
                    NumberDialedDet obj;
                    // A miss leaves obj null, which starts a new entry below.
                    LstDial.TryGetValue(key.toString(), out obj);
                    if (obj == null)
                    {
                        obj = new NumberDialedDet()
                        {
                            DeviceNumber = deviceNumber,
                            LineNumber = lineNumber,
                            DialedNumber = new List<Tuple<short, DateTime>> { new Tuple<short, DateTime>(dialedNumber, date) },
                            DateM = DateTime.Now,
                            swIsActive = true,
                            serialNumber = serialNumber,
                            isTcp = isTcp,
                            connection = connection,
                            ConnectionUniqueId = connectionUniqueId,
                            Guid = eventGuid
                        };
                        // Removing before adding keeps exactly one subscription of the handler on
                        // this object.
                        obj.OnNumber -= BufferedNumberDialed_OnNumber;
                        obj.OnNumber += BufferedNumberDialed_OnNumber;
                        LstDial.TryAdd(key.toString(), obj);
                        // Starts the 10-second wait. Each later digit cancels and restarts it, so
                        // the number is flushed 10 seconds after the last digit.
                        obj.ResetToken();
                    }
                    else
                    {
                        // Each digit keeps its own timestamp; FullDialedNumber sorts by these, so
                        // digits that arrive out of order still come out in order.
                        obj.DialedNumber.Add(new Tuple<short, DateTime>(dialedNumber, date));
                        obj.DateM = DateTime.Now;
                        obj.ResetToken();
                    }

                    // When WebTafsilNumbers accepts the digits so far, the entry is popped now.
                    // Pop takes _lock again, which Monitor allows on the same thread.
                    var number = new WebTafsilNumbers(obj.FullDialedNumber);
                    if (number.IsValid)
                    { return Pop(this, obj.DeviceNumber, obj.LineNumber, obj.serialNumber, eventGuid); }

                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return null;
        }

        /// <summary>
        /// Timer callback: pops this line's entry and hands the packets, or null, to the stored
        /// connection's WebModem along with the saved connection id and TCP flag.
        /// </summary>
        private Task BufferedNumberDialed_OnNumber(object sender, NumberDialedDet e)
        {
            return e.connection.Context.WebModem.DataReceived(Pop(e, e.DeviceNumber, e.LineNumber, e.serialNumber, e.Guid), e.ConnectionUniqueId,  e.connection, e.isTcp);
        }

        /// <summary>
        /// Removes the line's entry and returns its dialed-event packets. It returns null when
        /// there is no entry, when there are fewer than three digits, or when something throws.
        /// Detaching the handler makes a still-pending timer on this entry do nothing.
        /// </summary>
        public List<Packet> Pop(object sender, Int16 deviceNumber, Int16 lineNumber, string serialNumber, Guid eventGuid)
        {
            try
            {
                var key = new ModemDeviceKey(deviceNumber, lineNumber, serialNumber);
                NumberDialedDet obj;
                lock (_lock) LstDial.TryRemove(key.toString(), out obj);
                if (obj != null)
                {
                    obj.OnNumber -= BufferedNumberDialed_OnNumber;
                    // A lone "1" or "12" produces no event, but the entry is still dropped.
                    if (obj.FullDialedNumber.Length >= 3)
                    {
                        // The start is DateM, the time of the last digit, and the end is now, so
                        // Duration counts the seconds since that digit.
                        var arg = new DialedEventArgumen(eventGuid, deviceNumber, lineNumber, obj.FullDialedNumber, obj.DateM, DateTime.Now);

                        var result = WebModem.GenerateDialedResponse(new List<DialedEventArgumen>() { arg }, eventGuid);

                        obj.swIsActive = false;
                        return result;
                    }
                    obj.swIsActive = false;
                    ;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return null;
        }

        /// <summary>
        /// Flushes a line on demand. The lookup runs outside _lock, and the DataReceived task is
        /// not awaited. If the timer removes the entry first, Pop returns null and null is passed
        /// on.
        /// </summary>
        private void SetEndDialed(object sender, Int16 deviceNumber, Int16 lineNumber, string serialNumber, Guid aggregateGuid)
        {
            try
            {
                var key = new ModemDeviceKey(deviceNumber, lineNumber, serialNumber);
                NumberDialedDet obj;
                LstDial.TryGetValue(key.toString(), out obj);

                if (obj != null)
                { _ = obj.connection.Context.WebModem.DataReceived(Pop(sender, deviceNumber, lineNumber, serialNumber, aggregateGuid), obj.ConnectionUniqueId, obj.connection, obj.isTcp); }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            ;
        }

        public void EndDialed(object sender, Int16 deviceNumber, Int16 lineNumber, string serialNumber, Guid aggregateGuid)
        {
            SetEndDialed(sender, deviceNumber, lineNumber, serialNumber, aggregateGuid);
        }

        private class NestedNumberDialed { internal static readonly NumberDialed instance = new NumberDialed(); }
    }

    /// <summary>
    /// Builds the string that keys LstDial. Two keys match only through that string, because the
    /// class defines no equality of its own.
    /// </summary>
    class ModemDeviceKey
    {
        public ModemDeviceKey(Int16 DeviceNumber, Int16 LineNumber, string SerialNumber)
        {
            this.DeviceNumber = DeviceNumber;
            this.LineNumber = LineNumber;
            this.SerialNumber = SerialNumber;
        }
        public Int16 DeviceNumber { get; set; }
        public Int16 LineNumber { get; set; }
        public string SerialNumber { get; set; }

        public string toString()
        {
            return $"{DeviceNumber}/{LineNumber}/{SerialNumber}";
        }
    }
}
