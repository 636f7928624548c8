/*
 * Builds and dispatches Send2Friend packets. The static Generate methods wrap a request or a batch
 * of records into Packet objects tagged with a Send2FriendActions code, each inside a
 * JaegerMonitor scope that logs failures. On receipt, DataReceived casts the packet's action back
 * to Send2FriendActions and awaits the matching event. ReadResponse and Reset packets go to OnSync
 * when the packet is marked synced and to OnReadResponse otherwise. A single shared instance is
 * exposed through Send2FriendInstance.
 */
using Newtonsoft.Json;
using PacketParser.EventArgs;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebSend2Friend : Serializable<WebSend2Friend>, ISend2Friend, IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IReceiver
    {
        private const int ChunckSizeKB = 100;

        public string Name { get; set; }
        public string Family { get; set; }
        public short Gender { get; set; }
        public string Message { get; set; }
        public int Type { get; set; }
        public int CustomerId { get; set; }

        public string Mob { get; set; }
        public string Email { get; set; }
        public string Ip { get; set; }


        public DateTime DateM { get; set; }

        [XmlIgnore, JsonIgnore]
        public string DateSh => DateM.MiladiToCalture();

        public long SmsId { get; set; }

        public short SmsSt { get; set; }

        /// <summary>
        /// DataReceived awaits these Task-returning handlers through RaiseEvent and passes the
        /// connection's cancellation token.
        /// </summary>
        public event Func<object, Send2FriendReadEventArgs, Task> OnReadRequest;

        public event Func<object, ConnectionEventArgs<WebSend2Friend>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebSend2Friend>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebSend2Friend>, Task> OnSync;
        /// <summary>
        /// Returns one ReadRequest packet with no payload and a new Guid. Any error is logged and
        /// then rethrown.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified) { using (new JaegerMonitor("GenerateReadRequest")) { try { return new Packet(PacketType.Send2Friend, (short)Send2FriendActions.ReadRequest, null, null, 0, 1, Guid.NewGuid()); } catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, string.Empty, "GenerateReadRequest"); throw; } } }
        public DateTime Modified { get; set; }

        /// <summary>
        /// Null or empty input throws NullReferenceException before monitoring starts. Later errors
        /// are logged and turned into a null result, whereas the other generators rethrow. isSync
        /// is passed through to GeneratePackets.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebSend2Friend> items, bool isSync = false) { if (items == null || items.Count() <= 0) { throw new NullReferenceException(); } using (new JaegerMonitor("GenerateReadResponse")) { try { return items?.GeneratePackets(PacketType.Send2Friend, (short)Send2FriendActions.ReadResponse, null, isSync, null, 0, true); } catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, string.Empty, "GenerateReadResponse"); return null; } }
        }

        /// <summary>
        /// A null list yields null through the ?. operator rather than an exception. Packing errors
        /// are logged and rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebSend2Friend> friends) { using (new JaegerMonitor("GenerateSaveRequest")) { try { return friends?.GeneratePackets(PacketType.Send2Friend, (short)Send2FriendActions.SaveRequest); } catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, string.Empty, "GenerateSaveRequest"); throw; } } }
        /// <summary>
        /// Packs save results into SaveResponse packets. As above, a null list returns null and
        /// errors are rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses) { using (new JaegerMonitor("GenerateSaveResponse")) { try { return responses?.GeneratePackets(PacketType.Send2Friend, (short)Send2FriendActions.SaveResponse); } catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, string.Empty, "GenerateSaveResponse"); throw; } } }

        /// <summary>
        /// An enum cast does not check its range, so an undefined action such as 42 is returned as
        /// the text "42" from ToString. Only an exception there leads to the Error(42) form.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                Send2FriendActions tmp = (Send2FriendActions)action;
                return tmp.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex, "");
                return $"Error({action})";
            }
        }
        /// <summary>
        /// Any exception from GetDisplay is logged, and the result becomes Error(action), for
        /// example Error(7).
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return ((Send2FriendActions)action).GetDisplay();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex, "");
                return $"Error({action})";
            }
        }
        /// <summary>
        /// Uses the same argument layout as GenerateReadResponse, but with the Reset action and the
        /// sync flag fixed to false.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebSend2Friend> sends) { using (new JaegerMonitor("GenerateReset")) { try { return sends?.GeneratePackets<WebSend2Friend>(PacketType.Send2Friend, (short)Send2FriendActions.Reset, null, false, null, 0, true); } catch (Exception e) { WebErrorLog.ErrorLogInstance.StartLog(e,""); throw; } } }
        /// <summary>
        /// Each event is raised only when it has subscribers. ReadResponse and Reset share one
        /// branch, which returns at once when neither OnReadResponse nor OnSync is subscribed.
        /// Actions not listed are ignored. Every exception is logged and swallowed, so a failing
        /// handler never reaches the caller.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection) { using (new JaegerMonitor("DataReceived")) { try { switch ((Send2FriendActions)pack.PacketActions) { case Send2FriendActions.SaveRequest: if (OnSaveRequest != null) await OnSaveRequest.RaiseEvent(this, new ConnectionEventArgs<WebSend2Friend>(pack, connectionUniqueId, connection), connection.cancellationToken); break; case Send2FriendActions.SaveResponse: if (OnSaveResponse != null) await OnSaveResponse.RaiseEvent(this, new SaveResponseEventArgs(pack, connectionUniqueId, connection), connection.cancellationToken); break; case Send2FriendActions.ReadRequest: if (OnReadRequest != null) await OnReadRequest.RaiseEvent(this, new Send2FriendReadEventArgs(pack, connectionUniqueId, connection), connection.cancellationToken); break; case Send2FriendActions.ReadResponse: case Send2FriendActions.Reset: if (OnReadResponse == null && OnSync == null) return; ConnectionEventArgs<WebSend2Friend> args = new ConnectionEventArgs<WebSend2Friend>(pack, connectionUniqueId, connection); if (pack.IsSynced) { if (OnSync != null) await OnSync.RaiseEvent(this, args, connection.cancellationToken); } else if (OnReadResponse != null) await OnReadResponse.RaiseEvent(this, args, connection.cancellationToken); break; } } catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, string.Empty, "DataReceived"); } } }

        /// <summary>
        /// The instance is created by the nested class's static initializer and is reused on every
        /// later access.
        /// </summary>
        public static WebSend2Friend Send2FriendInstance => NestedWebSend2Friend.instance;

        public Guid CustomerGuid { get; set; }

        /// <summary>
        /// Both the attribute and the initializer give true, so a serializer that leaves out
        /// default values still restores Status as true.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        /// <summary>
        /// Each new object gets a fresh Guid unless a deserialized value overwrites it.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        private class NestedWebSend2Friend
        { // ReSharper disable once MemberHidesStaticFromOuterClass
            internal static readonly WebSend2Friend instance = new WebSend2Friend();
        }


    }
}
