/*
 * Describes a file record (name, folder, length, CRC, content, version and delivery state) and
 * carries it between peers as packets of type PacketType.File. Static Generate methods encode each
 * step of the exchange (write, commit, read, delete, reset and save) as a Packet. The step is
 * stored as a FileInfoActions code, and the step's details travel either as JSON in the packet
 * contents or as a serialized event-args object in Args[1]. DataReceived on an instance reverses
 * this: it switches on the action code, rebuilds the arguments and awaits the matching event.
 * Handlers must be subscribed before packets arrive. After Dispose the instance rejects further
 * packets, and a static counter of write-request items is shared by all instances.
 */
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using PersianNameAttribute;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using PacketParser.Entities.Interfaces;
using Newtonsoft.Json;


namespace PacketParser.Entities
{

    [Serializable()]
    public class WebFileInfo : Serializable<WebFileInfo>, IFileInfo, IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IReceiver, INpDisposable, IDisposable, ISyncFromClient2Server<WebFileInfo>, IDeliverableEntity, IEditableDelivery
    {
        /// <summary>
        /// Used only by CheckValidation, as the 100-character limit on FileName and
        /// DeliveryShortMessage.
        /// </summary>
        const int ChunckSizeKB = 100;

        /// <summary>
        /// Values are the wire action codes: they are cast to short and written both to
        /// Packet.PacketActions and, as text, to Args[0]. Renumbering them breaks compatibility
        /// with peers that still use the old numbers. The PersianName attributes supply display
        /// labels.
        /// </summary>
        public enum FileInfoActions
        {
            [PersianName("نامشخص")]
            Unknown = 0,
            [PersianName("درخواست نوشتن")]
            WriteRequest = 1,
            [PersianName("پاسخ درخواست نوشتن")]
            WriteResponse = 2,
            [PersianName("درخواست کامیت  ")]
            CommitRequest = 3,
            [PersianName("پاسخ درخواست کامیت")]
            CommitResponse = 4,
            [PersianName("درخواست خواندن")]
            ReadRequest = 5,
            [PersianName("سینک")]
            ReadResponse = 6,
            [PersianName("درخواست گرفتن فایل")]
            GetFileRequest = 7,
            [PersianName("ریست")]
            Reset = 8,
            [PersianName("پاک کردن از سرور")]
            DeleteRequest = 9,
            [PersianName("درخواست ذخیره سازی")]
            SaveRequest = 10,
            [PersianName("پاسخ به درخواست ذخیره")]
            SaveResponse = 11,
        }

        /// <summary>
        /// Each event is tied to one FileInfoActions case in DataReceived, which awaits its
        /// Task-returning handlers through Utilities.RaiseEvent with the connection's cancellation
        /// token.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebFileInfo>, Task> OnWriteRequest;

        public event Func<object, FileWriteResponseEventArgs, Task> OnWriteResponse;

        public event Func<object, FileCommitRequestEventArgs, Task> OnCommitRequest;

        public event Func<object, FileCommitResponseEventArgs, Task> OnCommitResponse;

        public event Func<object, FileReadEventArgs, Task> OnReadRequest;

        public event Func<object, ConnectionEventArgs<WebFileInfo>, Task> OnReadResponse;

        public event Func<object, ConnectionEventArgs<WebFileInfo>, Task> OnSync;

        public event Func<object, ConnectionEventArgs<WebFileInfo>, Task> OnDeleteRequest;

        public event Func<object, ConnectionEventArgs<WebFileInfo>, Task> OnSaveRequest;

        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        #region Properties
        public string FileName { get; set; }

        public string SubDirectory { get; set; }

        public Guid EntityGuid { get; set; }

        public long FileLen { get; set; }

        public long Crc { get; set; }

        /// <summary>
        /// Marked JsonIgnore, so Newtonsoft.Json serialization leaves this path out. It is still
        /// length-checked in CheckValidation.
        /// </summary>
        [JsonIgnore]
        public string LocalFullPath { get; set; }

        public string FullPath { get; set; }

        public DateTime Modified { get; set; }

        public byte[] Content { get; set; }

        public string Url { get; set; }
        public short DepId { get; set; }


        /// <summary>
        /// Excluded from both XML and JSON, so the disposed flag never travels with a serialized
        /// copy.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }

        public byte[] FileContent { get; set; }

        public ENCompressedMode CompressMode { get; set; }

        #region Validation

        /// <summary>
        /// Returns true or throws ValidationException carrying the property name. A null property
        /// passes, because the lifted comparison null &gt; n is false. Limits are: FileName 100,
        /// SubDirectory 50, FileVersion 50, LocalFullPath, FullPath and Url 300, HostRefrenced 50,
        /// DeliveryMessage 500 and DeliveryShortMessage 100. For example, a 101-character FileName
        /// throws ValidationException("FileName").
        /// </summary>
        private bool CheckValidation()
        {
            if (FileName?.Length > ChunckSizeKB) throw new ValidationException(nameof(FileName));
            if (SubDirectory?.Length > 50) throw new ValidationException(nameof(SubDirectory));
            if (FileVersion?.Length > 50) throw new ValidationException(nameof(FileVersion));
            if (LocalFullPath?.Length > 300) throw new ValidationException(nameof(LocalFullPath));
            if (FullPath?.Length > 300) throw new ValidationException(nameof(FullPath));
            if (Url?.Length > 300) throw new ValidationException(nameof(Url));
            if (HostRefrenced?.Length > 50) throw new ValidationException(nameof(HostRefrenced));
            if (DeliveryMessage?.Length > 500) throw new ValidationException(nameof(DeliveryMessage));
            if (DeliveryShortMessage?.Length > ChunckSizeKB) throw new ValidationException(nameof(DeliveryShortMessage));
            return true;
        }

        #endregion

        #endregion

        #region Generate Methods

        /// <summary>
        /// A null list yields null rather than an exception. Any failure in packet generation is
        /// logged and rethrown to the caller.
        /// </summary>
        public static System.Collections.Generic.List<Packet> GenerateWriteRequest(System.Collections.Generic.IEnumerable<WebFileInfo> info, string moreInfo)
        {
            using (new JaegerMonitor("GenerateWriteRequest"))
            {
                try
                {
                    return info != null ? Utilities.GeneratePackets(info, PacketType.File, (short)FileInfoActions.WriteRequest) : null;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Wraps the single item in a one-element list so the JSON body has the same
        /// List&lt;WebFileInfo&gt; shape that DataReceived deserializes for WriteRequest. Args[0]
        /// repeats the action code, and a fresh Guid is generated for each packet.
        /// </summary>
        public static Packet GenerateWriteRequest(WebFileInfo info, string moreInfo)
        {
            using (new JaegerMonitor("GenerateWriteRequest"))
            {
                try
                {
                    if (info == null) throw new ArgumentNullException("info");
                    return new Packet(PacketType.File, (short)FileInfoActions.WriteRequest, Json.ToBytesJson(new List<WebFileInfo>() { info }), new List<string>()
                {
                    ((short)FileInfoActions.WriteRequest).ToString()
                }.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 5 * 60 * 1000);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns a new Guid on every call; nothing on the instance is read or changed.
        /// </summary>
        public System.Guid Random()
        {
            return Guid.NewGuid();
        }

        /// <summary>
        /// All three sequences must be non-null, non-empty and of equal length, because position i
        /// in each describes the same part. For example, two names with three flags throws "List
        /// counts are not equal". The packet contents stay null, and the result travels as the
        /// serialized FileWriteResponseEventArgs in Args[1].
        /// </summary>
        public static Packet GenerateWriteResponse(System.Collections.Generic.IEnumerable<string> fileNames, System.Collections.Generic.IEnumerable<bool> successes, System.Collections.Generic.IEnumerable<string> messages, string moreInfo)
        {
            using (new JaegerMonitor("GenerateWriteResponse"))
            {
                try
                {
                    if (fileNames == null) throw new ArgumentNullException(nameof(fileNames));
                    if (successes == null) throw new ArgumentNullException(nameof(successes));
                    if (messages == null) throw new ArgumentNullException(nameof(messages));
                    if (fileNames != null && !fileNames.Any()) throw new ArgumentException("List is empty", nameof(fileNames));
                    if (successes != null && !successes.Any()) throw new ArgumentException("List is empty", nameof(successes));
                    if (messages != null && !messages.Any()) throw new ArgumentException("List is empty", nameof(messages));
                    if (messages.Count() != successes.Count() || successes.Count() != fileNames.Count()) throw new ArgumentException("List counts are not equal");
                    return new Packet(PacketType.File, (short)FileInfoActions.WriteResponse, null, new List<string>()
                {
                    ((short)FileInfoActions.WriteResponse).ToString(),
                    new FileWriteResponseEventArgs()
                    {
                        Messages = messages != null ? messages.ToList() : null,
                        PartNames = fileNames != null ? fileNames.ToList() : null,
                        Successes = successes != null ? successes.ToList() : null,
                        PacketReferenceId = Guid.Empty
                    }.ToString()
                }.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 5 * 60 * 1000);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Builds the same shape of packet as the list overload, with one-element lists. A null or
        /// empty fileName is rejected, but a null message is passed through inside the list.
        /// </summary>
        public static Packet GenerateWriteResponse(string fileName, bool success, string message, string moreInfo)
        {
            using (new JaegerMonitor("GenerateWriteResponse"))
            {
                try
                {
                    if (fileName == null) throw new ArgumentNullException("fileName");
                    if (fileName == "") throw new ArgumentException("Argument is empty string", nameof(fileName));
                    return new Packet(PacketType.File, (short)FileInfoActions.WriteResponse, null, new List<string>()
                {
                    ((short)FileInfoActions.WriteResponse).ToString(),
                    new FileWriteResponseEventArgs()
                    {
                        Messages = new List<string> { message },
                        PartNames = new List<string> { fileName },
                        Successes = new List<bool>() { success }
                    }.ToString()
                }.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 5 * 60 * 1000);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }

        }

        /// <summary>
        /// Returns null instead of throwing, both when orderList is null or empty and when any
        /// exception occurs (after logging). FileGuid falls back to packetReferenceId when no
        /// fileGuid is supplied, so callers that omit it identify the file by the reference id.
        /// </summary>
        public static Packet GenerateCommitRequest(System.Collections.Generic.IEnumerable<string> orderList, string fileName, FileManagement_Parts filePart, Guid packetReferenceId, long crc, Guid entityGuid, Guid? fileGuid = null)
        {
            using (new JaegerMonitor("GenerateCommitRequest"))
            {
                try
                {
                    if (orderList == null || !orderList.Any()) return null;
                    return new Packet(PacketType.File, (short)FileInfoActions.CommitRequest, null, new List<string>()
                {
                    ((short)FileInfoActions.CommitRequest).ToString(),
                    new FileCommitRequestEventArgs() {
                        Crc = crc,
                        FilePart = filePart,
                        PartNames = orderList.ToList(),
                        FileName = fileName,
                        PacketReferenceId = packetReferenceId,
                        FileGuid = fileGuid ?? packetReferenceId,
                        EntityGuid=entityGuid


                    }.ToString()

                }.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 5 * 60 * 1000);

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// fileName must be non-empty; the other values are copied unchecked into
        /// FileCommitResponseEventArgs, which is serialized into Args[1].
        /// </summary>
        public static Packet GenerateCommitResponse(long crc, bool success, string message, string fileName, string url, Guid packetReferenceId, Guid fileGuid)
        {
            using (new JaegerMonitor("GenerateCommitResponse"))
            {
                try
                {
                    if (fileName == null) throw new ArgumentNullException(nameof(fileName), "String is null");
                    if (fileName == "") throw new ArgumentException("String is empty", nameof(fileName));
                    return new Packet(PacketType.File, (short)FileInfoActions.CommitResponse, null, new List<string>()
                {
                    ((short)FileInfoActions.CommitResponse).ToString(),
                    new FileCommitResponseEventArgs()
                    {
                        Crc = crc,
                        FileName = fileName,
                        Message = message,
                        Success = success,
                        Url = url,
                        FileGuid = fileGuid


                    }.ToString()
                }.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 5 * 60 * 1000);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Carries only a Modified timestamp in Args[1]. On failure it logs and returns null rather
        /// than throwing.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (new JaegerMonitor("GenerateReadRequest"))
            {
                try
                {
                    return new Packet(PacketType.File, (short)FileInfoActions.ReadRequest, null, new List<string>()
                {
                    ((short)FileInfoActions.ReadRequest).ToString(),
                    new FileReadEventArgs()
                    {
                        Modified=modified
                    }.ToString()
                }.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 5 * 60 * 1000);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

       

        /// <summary>
        /// The 10 MB raw-content check (10,485,760 bytes) and the CheckValidation pass both run
        /// before the try block, so their exceptions reach the caller unlogged. For example, three
        /// 4 MB files total 12,582,912 bytes and throw.
        /// </summary>
        public static System.Collections.Generic.List<Packet> GenerateReadResponse(System.Collections.Generic.IEnumerable<WebFileInfo> items, int partition = 0, bool isSync = false)
        {
            using (new JaegerMonitor("GenerateReadResponse"))
            {
                var size = items?.Sum(p => p?.FileContent?.Length) ?? 0;
                if (size > 1024 * 1024 * 10)
                    throw new ArgumentException($"sending {items?.Count() ?? -1} files with len: {size} bytes");
                // ToList forces the lazy Select to run, so CheckValidation is actually called on
                // every non-null item.
                items?.Select(p => p?.CheckValidation()).ToList();


                try
                {
                    // The packets are then measured uncompressed. Exceeding 20 MB (20,971,520
                    // bytes) throws inside the try, so that case is logged and the method returns
                    // null instead of the packets.
                    var r = items?.GeneratePackets(PacketType.File, (short)FileInfoActions.ReadResponse, partitionId: partition, isSync: isSync);
                    var isum = r?.Sum(p => p?.ToBytes(ENCompressedMode.None)?.Length) ?? 0;
                    if (isum > 20 * 1024 * 1024)
                        throw new ArgumentException($"itemsCount:{items?.Count() ?? -1}\n" +
                        $"sending {items?.Count() ?? -1}\n" +
                        $"files with len: {isum:N} bytes\n" +
                        $"packestCount:{r.Count}");

                    return r;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }

        }

        /// <summary>
        /// A null input yields null, and any generation error is logged and turned into a null
        /// result.
        /// </summary>
        public static System.Collections.Generic.List<Packet> GenerateDeleteRequest(System.Collections.Generic.IEnumerable<WebFileInfo> items)
        {
            using (new JaegerMonitor("GenerateDeleteRequest"))
            {
                try
                {
                    return items != null ? Utilities.GeneratePackets(items, PacketType.File, (short)FileInfoActions.DeleteRequest) : null;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Unlike the other generators, this one has no monitoring scope and no logging, so any
        /// exception from Utilities.GeneratePackets goes straight to the caller.
        /// </summary>
        public static System.Collections.Generic.List<Packet> GenerateReset(System.Collections.Generic.IEnumerable<WebFileInfo> infos)
        {
            return Utilities.GeneratePackets(infos, PacketType.File, (short)FileInfoActions.Reset);
        }

        /// <summary>
        /// A null or empty sequence is reported as NullReferenceException, which is logged and
        /// rethrown. Packets are generated with isLast set to false.
        /// </summary>
        public static System.Collections.Generic.List<Packet> GenerateSaveRequest(System.Collections.Generic.IEnumerable<WebFileInfo> fileInfo, string moreInfo, int partitionId = 0)
        {
            using (new JaegerMonitor("GenerateSaveRequest"))
            {
                try
                {
                    if (fileInfo == null || !fileInfo.Any()) throw new System.NullReferenceException();
                    return fileInfo?.GeneratePackets(PacketType.File, (short)FileInfoActions.SaveRequest, partitionId: partitionId, isLast: false);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same contract as GenerateSaveRequest: an empty or null sequence throws
        /// NullReferenceException after logging, and packets use partition 0 with isLast false.
        /// </summary>
        public static System.Collections.Generic.List<Packet> GenerateSaveResponse(System.Collections.Generic.IEnumerable<SaveResponse> responses, string moreInfo)
        {
            using (new JaegerMonitor("GenerateSaveResponse"))
            {
                try
                {
                    if (responses == null || responses.Count() <= 0) throw new System.NullReferenceException();
                    return responses?.GeneratePackets(PacketType.File, (short)FileInfoActions.SaveResponse, partitionId: 0, isLast: false);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }




        #endregion


        #region Interface Methods
        /// <summary>
        /// The IsDisposed flag makes repeat calls return at once. Setting it first also makes
        /// DataReceived refuse packets from this point on.
        /// </summary>
        public void Dispose()
        {
            try
            {

                if (IsDisposed)
                {
                    return;
                }

                // Clearing every event drops the references to subscriber delegates, so handlers
                // are not kept alive by this instance. Errors during cleanup are logged, not
                // thrown.
                IsDisposed = true;

                if (OnReadRequest != null)
                {
                    OnReadRequest = null;
                }
                if (OnWriteRequest != null)
                {
                    OnWriteRequest = null;
                }
                if (OnCommitRequest != null)
                {
                    OnCommitRequest = null;
                }
                if (OnReadResponse != null)
                {
                    OnReadResponse = null;
                }
                if (OnCommitResponse != null)
                {
                    OnCommitResponse = null;
                }
                if (OnSync != null)

                {
                    OnSync = null;
                }
                if (OnDeleteRequest != null)
                    OnDeleteRequest = null;


                if (OnReadRequest != null)
                    OnReadRequest = null;

                if (OnSync != null)
                    OnSync = null;

                OnWriteResponse = null;
                OnSaveRequest = null;
                OnSaveResponse = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Casting a short to an enum never fails; an undefined code's ToString is just the number,
        /// for example 42 gives "42". The catch returns "Error(code)" for any exception that does
        /// occur.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                return ((FileInfoActions)action).ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// Same fallback as GetPacketActionEnumName: any exception from Utilities.GetDisplay is
        /// logged and the text "Error(code)" is returned.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return Utilities.GetDisplay((FileInfoActions)action);
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }
        #endregion

        #region Data Receiver Methods

        /// <summary>
        /// Static, so the count is shared by every instance in the process. It grows by the number
        /// of items in each WriteRequest body, after that request's handlers have completed.
        /// </summary>
        private static int ServerRequests = 0;
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // Checked before the try block, so the ObjectDisposedException reaches the caller
            // instead of being logged.
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);

            using (new JaegerMonitor("DataReceived"))
            {
                try
                {

                    // Codes without a case here, such as GetFileRequest, Reset and Unknown, fall
                    // out of the switch with no event raised.
                    switch ((FileInfoActions)pack.PacketActions)
                    {
                        case FileInfoActions.WriteRequest:
                            {
                                {
                                    // The body is the JSON list written by GenerateWriteRequest.
                                    // It is parsed only to count items, while handlers receive the
                                    // raw packet through ConnectionEventArgs.
                                    var data = Json.FromJson<List<WebFileInfo>>(pack.PacketContents, true);
                                    await Utilities.RaiseEvent(OnWriteRequest, this, new ConnectionEventArgs<WebFileInfo>(pack, connectionUniqueId, connection), connection.cancellationToken);

                                    ServerRequests += data.Count;
                                    break;
                                }
                            }
                        case FileInfoActions.WriteResponse:
                            {
                                // Args[1] holds the event args serialized by the sender.
                                // Connection, reference id, Part and TotalParts are then taken
                                // from the received packet, overwriting whatever the sender put
                                // there.
                                var args = Json.FromJson<FileWriteResponseEventArgs>(pack.Args[1]);
                                args.Connection = connection;
                                args.ConnectionUniqueId = connectionUniqueId;
                                args.PacketReferenceId = pack.PacketReferenceId;
                                args.Part = pack.Part;
                                args.TotalParts = pack.TotalParts;

                                await Utilities.RaiseEvent(OnWriteResponse, this, args, connection.cancellationToken);

                                break;
                            }
                        case FileInfoActions.CommitRequest:
                            {
                                var args = Json.FromJson<FileCommitRequestEventArgs>(pack.Args[1]);
                                args.Connection = connection;
                                args.ConnectionUniqueId = connectionUniqueId;
                                args.PacketReferenceId = pack.PacketReferenceId;
                                args.Part = pack.Part;
                                args.TotalParts = pack.TotalParts;
                                await Utilities.RaiseEvent(OnCommitRequest, this, args, connection.cancellationToken);
                                break;
                            }
                        case FileInfoActions.CommitResponse:
                            {
                                var args = Json.FromJson<FileCommitResponseEventArgs>(pack.Args[1]);
                                args.Connection = connection;
                                args.ConnectionUniqueId = connectionUniqueId;
                                args.PacketReferenceId = pack.PacketReferenceId;
                                args.Part = pack.Part;
                                args.TotalParts = pack.TotalParts;
                                await Utilities.RaiseEvent(OnCommitResponse, this, args, connection.cancellationToken);
                                break;
                            }
                        case FileInfoActions.ReadRequest:
                            {
                                var args = Json.FromJson<FileReadEventArgs>(pack.Args[1]);
                                args.ConnectionUniqueId = connectionUniqueId;
                                args.Connection = connection;
                                args.PacketReferenceId = pack.PacketReferenceId;
                                args.Part = pack.Part;
                                args.TotalParts = pack.TotalParts;
                                await Utilities.RaiseEvent(OnReadRequest, this, args, connection.cancellationToken);
                                break;
                            }
                        case FileInfoActions.ReadResponse:
                            {
                                var args = new ConnectionEventArgs<WebFileInfo>(pack, connectionUniqueId, connection);

                                try
                                {
                                    // Synced read responses go only to OnSync. The return leaves
                                    // the switch and the monitoring scope, so OnReadResponse is
                                    // not raised for them.
                                    if (pack.IsSynced)
                                    {
                                        await Utilities.RaiseEvent(OnSync, this, args, connection.cancellationToken);
                                        return;

                                    }
                                    await Utilities.RaiseEvent(OnReadResponse, this, args, connection.cancellationToken);
                                }
                                catch (Exception ex)
                                {
                                    // Handler errors are logged here, so one failing read or sync
                                    // response does not reach the outer catch.
                                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                                }
                                break;
                            }
                        case FileInfoActions.DeleteRequest:
                            {
                                var args = new ConnectionEventArgs<WebFileInfo>(pack, connectionUniqueId, connection);
                                try
                                {
                                    await Utilities.RaiseEvent(OnDeleteRequest, this, args, connection.cancellationToken);
                                }
                                catch (Exception ex)
                                {
                                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                                }
                                break;
                            }
                        case FileInfoActions.SaveRequest:
                            // With no subscriber, the packet is dropped before any arguments are
                            // built.
                            if (OnSaveRequest == null) return;
                            var arg = new ConnectionEventArgs<WebFileInfo>(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveRequest, this, arg, connection.cancellationToken);
                            break;
                        case FileInfoActions.SaveResponse:
                            // As with SaveRequest, a missing subscriber means the packet is
                            // ignored. Otherwise SaveResponseEventArgs is built from the raw
                            // packet and connection.
                            if (OnSaveResponse == null) return;
                            var arg2 = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveResponse, this, arg2, connection.cancellationToken);
                            break;
                    }
                }
                catch (OperationCanceledException) { }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        #endregion


        /// <summary>
        /// Defaults to Other for new instances, including instances created during deserialization
        /// before any values are applied.
        /// </summary>
        public FileManagement_Parts Part { get; set; } = FileManagement_Parts.Other;
        /// <summary>
        /// Starts as "0" and is limited to 50 characters by CheckValidation.
        /// </summary>
        public string FileVersion { get; set; } = "0";
        /// <summary>
        /// Each new instance gets its own Guid, and deserialization can replace it with the value
        /// that was sent.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Initialized to true, matching its DefaultValue attribute.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }

        /// <summary>
        /// Limited to 50 characters by CheckValidation.
        /// </summary>
        public string HostRefrenced { get; set; }
        public short Ordinal { get; set; }

        #region IEditableDelivery
        public Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "") => throw new NotImplementedException();
        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount, string tranName) => throw new NotImplementedException();
        public Task<ReturnedSaveFuncInfo> ResendNotSents(string contextGuid, CancellationToken token, string tranName, short maxparalelTask) => throw new NotImplementedException();
        #endregion
    }
}
