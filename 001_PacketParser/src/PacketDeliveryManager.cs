/*
 * Sends a packet and waits for a response event to confirm it, resending after a pause until it is
 * confirmed or the retries run out. Each packet key gets one manager in a static map, holding a
 * completion source per key and the connection ids that have answered. Send attaches the response
 * handler to its web context once, fires the send without awaiting it and waits on the completion
 * source. The handler completes that source when a matching response arrives, and the waiter
 * accepts it only if its connection id has been recorded.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using PacketParser;
using PacketParser.Entities;
using PacketParser.EventArgs;

namespace PacketParser
{
    public class PacketDeliveryManager
    {
        public short TryCount { get; set; }
        public ConcurrentDictionary<string, TaskCompletionSource<bool>> dicPacketsUniqueKey { get; set; } = new ConcurrentDictionary<string, TaskCompletionSource<bool>>();
        public ConcurrentBag<string> Guids { get; set; } = new ConcurrentBag<string>();

        private static readonly ConcurrentDictionary<string, PacketDeliveryManager> _dic = new ConcurrentDictionary<string, PacketDeliveryManager>();
        public PacketDeliveryManager()
        {
            using (var m = new JaegerMonitor())
            {

            }
        }

        public static async Task<bool> Send(ISender sender, Packet packet, WebContextHolder webContext, int TimeOutSeconds, short RetryCount, short NextRetrySeconds , string connectionUniqueId)
        {
            // A null packet returns false at once without setting SendResult.
            if (packet == null) return false;
            try
            {
                WebErrorLog.Instance.Trace("http://DataSent.com" + packet.PacketType);

                webContext.Packet.OnResponse -= PacketInstance_OnResponse;
                webContext.Packet.OnResponse += PacketInstance_OnResponse;


                packet.DeliveryRequested = true;

                PacketDeliveryManager pManager;

                _dic.TryGetValue(packet.UniqueKey(), out pManager);

                if(pManager == null)
                {
                    pManager = new PacketDeliveryManager();
                    _dic.TryAdd(packet.UniqueKey(), pManager);
                }


                // A RetryCount of zero or less never sends and returns false. With 3 retries, a
                // 10-second timeout and a 5-second pause, giving up takes about 45 seconds, since
                // the pause also follows the last try.
                int retryCount = 0;

                while (retryCount < RetryCount)
                {
                    // A pending source is kept, so all retries for a key wait on the same
                    // completion; a completed one is replaced with a fresh source.
                    pManager.dicPacketsUniqueKey.AddOrUpdate(packet.UniqueKey(), k => new TaskCompletionSource<bool>(), (k, old) => old.Task.IsCompleted ? new TaskCompletionSource<bool>() : old);

                    // The send runs on the thread pool unawaited, so a failing send only shows up
                    // as a timeout.
                    var taskSend = Task.Run(() => sender.SendData(packet, connectionUniqueId));

                    bool result = await pManager.PartExistsWithTimeout(packet.Part, connectionUniqueId, packet, TimeOutSeconds);
                    if (result)
                        return result;
                    
                    await Task.Delay(NextRetrySeconds * 1000);
                    retryCount++;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            packet.SendResult = false;
            return false;
        }

        /// <summary>
        /// False on timeout; if the completion wins, true only when guid is null or the handler has
        /// recorded that connection id.
        /// </summary>
        private async Task<bool> PartExistsWithTimeout(int part, string guid, Packet packet, int timeOutSeconds)
        {
            try
            {
                var timeout = Task.Delay(timeOutSeconds * 1000);
                var whenAnyTask = await Task.WhenAny(dicPacketsUniqueKey[packet.UniqueKey()].Task, timeout);

                if (whenAnyTask == timeout)
                    return false;

                return ( guid == null || Guids.Contains(guid));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return false;
        }

        
        /// <summary>
        /// Acts only when the reference id followed by the part equals the key Send stored the
        /// manager under, and a source is pending under the response's own key.
        /// </summary>
        private static async Task PacketInstance_OnResponse(object sender, BaseEventArgs e)
        {
            // Step and details record progress and go into the error log if anything throws.
            int Step = 0;
            using (new PacketParser.Entities.JaegerMonitor())
            {
                string details = "";
                try
                {
                    Step = 1;
                    WebErrorLog.Instance.Trace("PacketInstance_OnResponse:" + e.ToString());
                    Step = 2;
                    PacketDeliveryManager manager;
                    _dic.TryGetValue(e.PacketReferenceId.ToString() + e.Part.ToString(), out manager);

                    Step = 3;
                    if (manager != null)
                    {
                        Step = 40;
                        details += "//e.UniqueKey():" + e.UniqueKey() + "//";
                        Step = 41;
                        if (manager.dicPacketsUniqueKey.ContainsKey(e.UniqueKey()))
                        {
                            Step = 42;
                            details += "//ConnectionUniqueId:" + e.ConnectionUniqueId + "//";

                            Step = 43;
                            details += "//temp.guids:[" + String.Join(",", manager.Guids) + "]//";
                            Step = 44;
                            Step = 50;
                            // The connection id is stored before completing, so the resumed waiter
                            // finds it in Guids.
                            manager.Guids.Add(e.ConnectionUniqueId);
                            Step = 6;
                            manager.dicPacketsUniqueKey[e.UniqueKey()].TrySetResult(true);
                            Step = 7;


                        }
                        Step = 8;
                    }
                    Step = 9;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "Line:" + Step + "*" + details + "*");
                }
            }
        }


    }
}
