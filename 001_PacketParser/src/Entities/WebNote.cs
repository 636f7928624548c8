/*
 * Represents a note attached to an invoice or entity, and also receives note packets. The static
 * Generate methods build the read, save, save-response and reset packets. DataReceived, called on
 * an instance, decodes an incoming packet by its action code and raises the matching event for
 * subscribers. A read request carries its arguments as a string at index 1 of the packet
 * arguments, and DataReceived deserializes that string back. A read response goes to OnSync when
 * the packet is flagged as synced, and to OnReadResponse otherwise. CheckValidation fills in a
 * missing Guid and warns about a missing title or text. After Dispose the handlers are cleared and
 * DataReceived throws.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting.Note;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    /// <summary> 
    /// یادداشت در فاکتور
    /// </summary>
    public class WebNote : Serializable<WebNote>, INote, IReceiver, IDeliverableEntity
    {
        #region Events
        /// <summary>
        /// Occures when save request received
        /// </summary>
        public event Func<Object, ConnectionEventArgs<WebNote>, Task> OnSaveRequest;
        /// <summary>
        /// Occures when save response received
        /// </summary>
        public event Func<Object, SaveResponseEventArgs, Task> OnSaveResponse;

        /// <summary>
        /// Occures when read request received
        /// </summary>
        public event Func<Object, CusTitleReadEventArgs, Task> OnReadRequest;
        /// <summary>
        ///  Occures when read response received
        /// </summary>
        public event Func<Object, ConnectionEventArgs<WebNote>, Task> OnReadResponse;

        /// <summary>
        /// Occures when Sync Request received
        /// </summary>
        public event Func<Object, ConnectionEventArgs<WebNote>, Task> OnSync;

        /// <summary>
        /// True if obj disposed
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; } = false;
        #endregion

        /// <summary>
        /// Starts as Guid.Empty, which CheckValidation treats as unassigned and replaces with a new
        /// Guid.
        /// </summary>
        public Guid Guid { get; set; } = Guid.Empty;
        public DateTime Modified { get; set; }



        public string Title { get; set; }
        public string Text { get; set; }

        public DateTime DateM { get; set; }
        public DateTime DateSarResidM { get; set; }

        public NotePirority Pirority { get; set; }

        public NoteStatus Status { get; set; }

        /// <summary>
        /// Guid Referenced to Not Exist on Other Server
        /// </summary>
        public Guid? CashierGuid { get; set; } = null;

        public Guid GroupGuid { get; set; } = Guid.Empty;

        public string GroupName { get; set; }

        public string PirorityName { get; set; }

        public string StatusName { get; set; } = null;


        /// <summary>
        /// For Search Purpose (not stored on Web Service)
        /// </summary>
        public NoteDisplayState DisplayState { get; set; }

        /// <summary>
        /// Explicit IHasStatus member that always reports true. Both serializers skip it, so it
        /// never competes with the serialized NoteStatus property of the same name.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        bool IHasStatus.Status { get { return true; } }


        public Guid? EntityGuid { get; set; }
        public HesabType? EntityType { get; set; }

        public ServerStatusForClient ServerStatus { get; set; }
        #region IDeliverableEntity

        /// <summary>
        /// تاریخ نوبت تحویل مشتری
        /// این تاریخ به صورت تقریبی انتخاب می گردد
        /// </summary>
        public DateTime? DeliveryDate { get; set; }
        /// <summary>
        /// کد دریافت کالا 
        /// در صورتی که رقم صفر باشد پس به معنای آنست که تحویل کالا ثبت نشده است
        /// </summary>
        public int DeliveryId { get; set; }



        /// <summary>
        /// پیغام نحوه دریافت فاکتور 
        /// </summary>
        public string DeliveryMessage { get; set; }
        /// <summary>
        /// پیغام کوتاه برای نشان دادن بر روی فاکتور  
        /// </summary>
        public string DeliveryShortMessage { get; set; }

        public string HostRefrenced { get; set; }
        #endregion

       

        /// <summary>
        /// Notifies us of receiving a data packet
        /// this method will raise appropriate event 
        /// </summary>
        /// <param name="pack">Packet that was received</param>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData Connection)
        {
            // A disposed note has had its handlers cleared, so it rejects every packet with
            // ObjectDisposedException before any decoding.
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }

            // Each operation runs inside a JaegerMonitor scope, and the using block disposes it on
            // every exit path, including thrown exceptions.
            using (new JaegerMonitor())
            {
                try
                {
                    // The packet's action code is read as a NoteActions value. Codes that have no
                    // case here, including Reset, fall through and raise no event.
                    switch ((NoteActions)pack.PacketActions)
                    {
                        case NoteActions.SaveRequest:
                            {
                                ConnectionEventArgs<WebNote> obj = new ConnectionEventArgs<WebNote>(pack, ConnectionUniqueId, Connection);
                                await Utilities.RaiseEvent(OnSaveRequest, this, obj, Connection.cancellationToken);
                                break;
                            }
                        case NoteActions.SaveResponse:
                            {
                                SaveResponseEventArgs obj = new SaveResponseEventArgs(pack, ConnectionUniqueId, Connection);
                                await Utilities.RaiseEvent(OnSaveResponse, this, obj, Connection.cancellationToken);
                                break;
                            }
                        case NoteActions.ReadRequest:
                            {
                                // Reads index 1, where GenerateReadRequest puts the string form of
                                // CusTitleReadEventArgs after the action code at index 0. The
                                // connection details are not part of that string, so they are set
                                // on the deserialized object afterwards.
                                CusTitleReadEventArgs args = Json.FromJson<CusTitleReadEventArgs>(pack.Args[1]);
                                args.ConnectionUniqueId = ConnectionUniqueId;
                                args.Connection = Connection;
                                await Utilities.RaiseEvent(OnReadRequest, this, args, Connection.cancellationToken);
                                break;
                            }
                        case NoteActions.ReadResponse:
                            {
                                ConnectionEventArgs<WebNote> obj = new ConnectionEventArgs<WebNote>(pack, ConnectionUniqueId, Connection);
                                // Sync and ordinary read replies share one action code, and the
                                // packet's IsSynced flag alone decides whether OnSync or
                                // OnReadResponse is raised.
                                if (pack.IsSynced)
                                {
                                    await Utilities.RaiseEvent(OnSync, this, obj, Connection.cancellationToken);
                                }
                                else
                                {
                                    await Utilities.RaiseEvent(OnReadResponse, this, obj, Connection.cancellationToken);
                                } break;
                            }
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation from the connection token is rethrown so the caller sees it.
                    // Any other error from decoding or from a handler is logged below and
                    // swallowed, so DataReceived still completes normally.
                    throw;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Retrieves Action Enum Name of a Package
        /// </summary>
        /// <param name="action"></param>
        public string GetPacketActionEnumName(short action)
        {
            // An undefined code still converts, because Enum.ToString then returns the number as
            // text.
            return ((NoteActions)action).ToString();
        }

        /// <summary>
        /// Returns Persian Name (Display Name) of an action
        /// </summary>
        /// <param name="action"></param>
        public string GetPacketActionName(Int16 action)
        {
            return Utilities.GetDisplay((NoteActions)action);
        }

        /// <summary>
        /// Repeated calls are harmless, because IsDisposed is set before the handlers are cleared
        /// and a second call returns at once. Errors are logged through Serilog and never rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                IsDisposed = true;

                if (OnReadRequest != null)
                {
                    OnReadRequest = null;
                }

                if (OnReadResponse != null)
                {
                    OnReadResponse = null;
                }

                if (OnSaveRequest != null)
                {
                    OnSaveRequest = null;
                }
                if (OnSaveResponse != null)
                {
                    OnSaveResponse = null;
                }

                if (OnSync != null)
                {
                    OnSync = null;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
            }
        }

        #region Packet
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    // The action code goes in as text at index 0 and the serialized read arguments
                    // at index 1. This is the layout DataReceived expects for a ReadRequest.
                    List<string> Args = new List<string> { ((Int16)NoteActions.ReadRequest).ToString() };
                    Args.Add(new CusTitleReadEventArgs() { Modified = modified }.ToString());
                    return new Packet(PacketType.Note, (Int16)NoteActions.ReadRequest, null, Args.ToArray(), 0, 1, Guid.NewGuid());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }


        /// <summary>
        /// تهیه پاسخ درخواست خواندن یادداشت
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebNote> items, bool isSync, int partitionId = 0)
        {
            // Null or empty input throws NullReferenceException straight to the caller, because
            // this check is outside the try block. Once inside the try, any failure from
            // GeneratePackets is logged and the method returns null instead of throwing.
            if (items == null || items.Count() <= 0)
            {
                throw new NullReferenceException();
            }
            using (new JaegerMonitor())
            {
                try
                {
                    if (items == null || items.Count() <= 0)
                    {
                        throw new NullReferenceException();
                    }

                    return items == null ? null : Utilities.GeneratePackets(items
                        , PacketType.Note, (short)NoteActions.ReadResponse,
                        isSync: isSync, isNotLast: true, partitionId: partitionId);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// تهیه درخواست درج یادداشت
        /// </summary>
        /// <param name="titles"></param>
        /// <returns></returns>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebNote> titles, int partitionId = 0)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    // Here the empty check sits inside the try, unlike in GenerateReadResponse, so
                    // the NullReferenceException is logged first and then rethrown to the caller.
                    if (titles == null || titles.Any() == false)
                    {
                        throw new NullReferenceException();
                    }

                    // Each note adds one Guid/Title entry to the debug description attached to the
                    // generated packets.
                    var DebugDesc = Utilities.GenerateDebugDescription(titles.Select(p => $"{p.Guid}/{p.Title}"));
                    return titles == null ? null : Utilities.GeneratePackets(titles, PacketType.Note, (short)NoteActions.SaveRequest, null, false, null, partitionId, debugDescription: DebugDesc);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }


        /// <summary>
        /// تهیه پاسخ درخواست درج یادداشت
        /// </summary>
        /// <param name="responses"></param>
        /// <returns></returns>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (responses == null || responses.Count() <= 0)
                    {
                        throw new NullReferenceException();
                    }
                    // Each response is described by its Guid, SaveResultStatus and Message, so the
                    // debug description shows the outcome for every note.
                    var DebugDesc = Utilities.GenerateDebugDescription(responses.Select(p => $"Guid:{p.Guid}/Success:{p.SaveResultStatus}/{p.Message}"));
                    return responses == null ? null : Utilities.GeneratePackets(responses, PacketType.Note, (short)NoteActions.SaveResponse, debugDescription: DebugDesc);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }



        public static List<Packet> GenerateReset(IEnumerable<WebNote> titles)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    // A null list returns null instead of throwing, and an empty list goes to
                    // GeneratePackets unchecked. Errors are logged and rethrown.
                    return titles == null ? null : Utilities.GeneratePackets(titles, PacketType.Note, (short)NoteActions.Reset, isNotLast: true);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        #endregion

        /// <summary>
        /// Problems are reported as warnings in the returned info, not thrown. An exception during
        /// the checks is also recorded in the info, and the info is still returned.
        /// </summary>
        public virtual ReturnedSaveFuncInfo CheckValidation()
        {
            using (new JaegerMonitor())
            {
                ReturnedSaveFuncInfo info = new ReturnedSaveFuncInfo();
                try
                {
                    // Validation changes the note: a new note gets its identity here, so running
                    // this before GenerateSaveRequest means the packet carries a real Guid.
                    if (Guid == Guid.Empty)
                    {
                        Guid = Guid.NewGuid();
                    }
                    // Only null is rejected, so an empty or blank title passes without a warning.
                    if (Title == null)
                    {
                        info.AddReturnedValue(ReturnedState.Warning, "عدم امکان یادداشت بدون موضوع - وب سرویس ثبت یادداشت", "Title");
                    }

                    // The same null-only rule applies to the text, so an empty string is accepted.
                    if (Text == null)
                    {
                        info.AddReturnedValue(ReturnedState.Warning, "عدم امکان یادداشت بدون متن - وب سرویس ثبت یادداشت", "Text");
                    }

                }
                catch (Exception ex)
                {
                    info.AddReturnedValue(ex);
                }
                return info;
            }
        }



    }
}
