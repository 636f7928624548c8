/*
 * Models a payment slip made of bank deposits, cash rows, two cheque lists and transfer entries,
 * and carries the packet handling used to move it between client and server. The sum properties
 * total each list on read and Sum adds them together, which CheckValidation uses to reject
 * non-positive payments. Static Generate methods turn payments or save results into packets tagged
 * with PacketType.Pardakht and a PardakhtActions code. DataReceived reverses this on the receiving
 * side by switching on that code and raising one of four events for handlers to act on. Dispose
 * drops those handlers, after which DataReceived refuses to run.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.BusinessLayer.Models;
using PacketParser.EventArgs;
using PacketParser.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using System.Xml.Serialization;
using System.Linq;

namespace PacketParser.Entities
{
    /// <summary>
    /// کلاس ماژول برگه پرداخت 
    /// </summary>
    [Serializable]
    public class WebPardakht : Serializable<WebPardakht>, IPardakht, IReceiver, INpDisposable
    {
        const int ChunckSizeKB = 100;

        #region Events

        /// <summary>
        /// Raised by DataReceived for a SaveRequest packet, with the packet and connection wrapped
        /// in ConnectionEventArgs; like the other three events it is awaited through
        /// Utilities.RaiseEvent with the connection's cancellation token.
        /// </summary>
        public event Func<Object, ConnectionEventArgs<WebPardakht>, Task> OnSaveRequest;

        /// <summary>
        /// Raised for SaveResponse packets, carrying the save result sent back by the other side in
        /// SaveResponseEventArgs.
        /// </summary>
        public event Func<Object, SaveResponseEventArgs, Task> OnSaveResponse;

        /// <summary>
        /// Raised for ReadRequest packets; handlers get the ReadOperationEventArgs parsed from the
        /// packet's second argument, with the connection id and connection already filled in.
        /// </summary>
        public event Func<Object, ReadOperationEventArgs, Task> OnReadRequest;

        public event Func<Object, ConnectionEventArgs<WebPardakht>, Task> OnReadResponse;

        #endregion Events

        #region Properties          

        public List<WebPardakhtBank> Bank { get; set; }

        public DateTime? TransferDate { get; set; }

        public List<WebPardakhtCheckM> CheckM { get; set; }

        public List<WebPardakhtCheckSh> CheckSh { get; set; }

        public List<WebPardakhtNaghd> Naghd { get; set; }


        /// <summary>
        /// Transfer rows are summed by SumEnteghal with a sign rule, unlike the plain Price totals
        /// of the other lists.
        /// </summary>
        public List<WebSanad_Det> Enteghal { get; set; }


        public short StatusId { get; set; }


        public int Id { get; set; }


        /// <summary>
        /// Example: one bank deposit of 1000, cash of 500, a counted cheque of 2000 and transfers
        /// netting 300 give 3800. Each term runs its own monitored loop, so one read of Sum walks
        /// all five lists.
        /// </summary>
        [JsonIgnore]
        public virtual decimal Sum => SumCheckSh + SumBank + SumNaghd + SumCheckM + SumEnteghal;

        public ServerStatusForClient ServerStatus { get; set; }
        #endregion Properties

        #region Functions
        /// <summary>
        /// مجموع مبلغ چک های صیادی
        /// </summary>
        [JsonIgnore]
        public virtual decimal SumCheckSh
        {
            get
            {
                // Every sum getter opens a JaegerMonitor scope around its loop and, on any
                // exception, logs it through WebErrorLog and rethrows, so callers still see the
                // failure.
                using (new JaegerMonitor("SumCheckSh"))
                {
                    try
                    {
                        decimal sum = 0.0m;
                        if (CheckSh != null && CheckSh.Count > 0)
                        {
                            foreach (WebPardakhtCheckSh item in CheckSh)
                            {
                                // Entries whose Status equals 104 are left out of the total; every
                                // other entry adds its Price. A null or empty list gives 0.
                                if (item.Status != 104)
                                {
                                    sum += item.Price;
                                }
                            }
                        }

                        return sum;
                    }
                    catch (Exception ex)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// مجموع مبالغ واریز به حساب بانکی
        /// </summary>
        [JsonIgnore]
        public virtual decimal SumBank
        {
            get
            {
                using (new JaegerMonitor("SumBank"))
                {
                    try
                    {
                        decimal sum = 0.0m;
                        // A null list counts as 0 here, as in the other sums, so Sum can be read
                        // on a slip that has only some payment kinds.
                        if (Bank != null && Bank.Count > 0)
                        {
                            foreach (var item in Bank)
                            {
                                sum += item.Price;
                            }
                        }
                        return sum;
                    }
                    catch (Exception ex)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// مجموع وجوه نقد
        /// </summary>
        [JsonIgnore]
        public virtual decimal SumNaghd
        {
            get
            {
                using (new JaegerMonitor("SumNaghd"))
                {
                    try
                    {
                        decimal sum = 0.0m;
                        if (Naghd != null && Naghd.Count > 0)
                        {
                            foreach (var item in Naghd)
                            {
                                sum += item.Price;
                            }
                        }
                        return sum;
                    }
                    catch (Exception ex)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// مجموع چک های غیر از چک های صیادی
        /// </summary>
        [JsonIgnore]
        public virtual decimal SumCheckM
        {
            get
            {
                using (new JaegerMonitor("SumCheckM"))
                {
                    try
                    {
                        decimal sum = 0.0m;
                        if (CheckM != null && CheckM.Count > 0)
                        {
                            foreach (var item in CheckM)
                            {
                                sum += item.Price;
                            }
                        }
                        return sum;
                    }
                    catch (Exception ex)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                        throw;
                    }
                }
            }
        }


        /// <summary>
        /// مجموع انتقال
        /// </summary>
        [JsonIgnore]
        public virtual decimal SumEnteghal
        {
            get
            {
                using (new JaegerMonitor("SumEnteghal"))
                {
                    try
                    {
                        decimal sum = 0.0m;
                        if (Enteghal != null && Enteghal.Count > 0)
                        {
                            foreach (var item in Enteghal)
                            {
                                // A row with positive Credit adds that credit; any other row
                                // subtracts its Debit. Example: Credit 500 adds 500, a row with
                                // Credit 0 and Debit 200 subtracts 200, for a net of 300.
                                if (item.Credit > decimal.Zero)
                                {
                                    sum += item.Credit;
                                }
                                else
                                {
                                    sum -= item.Debit;
                                }
                            }
                        }
                        return sum;
                    }
                    catch (Exception ex)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                        throw;
                    }
                }
            }
        }



        /// <summary>
        /// Text form of Date produced by Calendar.MiladiToCalture, recomputed on each read and left
        /// out of JSON.
        /// </summary>
        [JsonIgnore]
        public string DateSh { get => Calendar.MiladiToCalture(Date); }




        /// <summary>
        /// آیا پرداخت خوانده شده است؟
        /// </summary>
        public bool IsRead { get; set; }



        /// <summary>
        /// --DEPRECATED--
        /// آیدی دستگاهی که پرداخت از آن صادر یا تایید شده
        /// </summary>
        [Obsolete("Use 'HostRefrenced' Instead.")]
        public short DeviceId { get; set; }








        /// <summary>
        /// آیدی ارجاع شده 
        /// در پرداخت چکی ، آیدی سند ایجاد شده برای چک 
        /// در پرداخت از سمت ویزیتور آیدی سند نقدینگی ویزیتور
        /// </summary>
        public int Id2 { get; set; }

        public int MoeinId { get; set; }

        /// <summary>
        /// آیدی طرف حساب تفصیلی
        /// شماره ردیف 
        /// </summary>
        public int TafsilId { get; set; }

        public Guid TafsilGuid { get; set; }

        public SanadSt SanadSt { get; set; }


        /// <summary>
        /// شماره سند
        /// </summary>
        public int SanadNo
        {
            // Always returns 0, and the setter ignores the value it receives; SanadNumber below is
            // the property that actually stores a number.
            get
            {
                return default(int);//#شماره سند ساماندهی چک
            }
            set
            {
                //#شماره سند ساماندهی چک
            }
        }
        /// <summary>
        /// شماره سند
        /// </summary>
        public int SanadNumber { get; set; }




        /// <summary>
        /// آی دی کاربر در نرم افزار در زمان ایجاد پرداخت
        /// </summary>
        public virtual short IdUser { get; set; }

        /// <summary>
        /// راهکار صندوق دار
        /// </summary>
        public Guid CashierGuid { get; set; }



        public string Description { get; set; }




        /// <summary>
        /// تاریخ پرداخت
        /// </summary>
        public DateTime Date { get; set; }
        public DateTime? DateUtc { get; set; }



        /// <summary>
        /// وضعیت پرداخت
        /// </summary>
        public PardakhtSt Statuse { get; set; }





        /// <summary>
        /// رهگیری در صورت قطعی شبکه
        /// </summary>
        public ENSource Source { get; set; }


        /// <summary>
        /// رهگیری در صورت قطعی شبکه
        /// </summary>
        public string LkSerial { get; set; }


        /// <summary>
        /// سریال هارد دیسک در صورت قطعی شبکه
        /// </summary>
        public string HddSerial { get; set; }



        /// <summary>
        /// رهگیری در صورت قطعی شبکه
        /// </summary>
        public string FullName { get; set; }


        /// <summary>
        /// سریال پردازنده در صورت قطعی شبکه
        /// </summary>
        public string CpuSerial { get; set; }


        /// <summary>
        /// تاریخ درج در پایگاه داده
        /// </summary>
        public DateTime DateSabt { get; set; }







        /// <summary>
        /// شماره سی سی در گوشی های اندرویدی
        /// </summary>
        public string AndroidIme { get; set; }



        public string Ip { get; set; }

        public int ReferencedId { get; set; }
        /// <summary>
        /// آخرین تغییر در رکورد
        /// </summary>
        public DateTime Modified { get; set; }


        public DateTime? DeliveryDate { get; set; }

        public int DeliveryId { get; set; }

        public bool? DeliveryStatus { get; set; }

        /// <summary>
        /// Null, true and false each map to their own fixed label, so a null DeliveryStatus has its
        /// own label and is not shown as a failure.
        /// </summary>
        [JsonIgnore, XmlIgnore]
        public string DeliveryStatusFa { get { if (DeliveryStatus != null) if ((bool)DeliveryStatus == true) return "تحویل شده"; else return "خطا در تحویل"; else return "ارسال شده"; } }


        public string DeliveryMessage { get; set; }

        public string DeliveryShortMessage { get; set; }

        public decimal AfterAccount { get; set; }

        public decimal BeforeAccount { get; set; }



        public bool IsTemp { get; set; }

        /// <summary>
        /// شناه سند حسابداری در سیستم خارجی
        /// </summary>
        public Guid MoeinGuid { get; set; }

        /// <summary>
        /// آی دی یکتای کاربر ثبت کننده سند در سیستم
        /// </summary>

        public Guid UserGuid { get; set; }


        /// <summary>
        /// The new modifier hides the inherited Guid member, so code holding this object through
        /// the base type sees that member, not this one. It starts empty, and CheckValidation fills
        /// it in.
        /// </summary>
        public new System.Guid Guid { get; set; } = System.Guid.Empty;

        /// <summary>
        /// New instances start with true, matching the DefaultValue attribute.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        public string HostRefrenced { get; set; }
        #endregion Functions


        #region Methods


        #region Logistic Methods

        /// <summary>
        /// Turns a batch of payments into SaveRequest packets through GeneratePackets, without
        /// machine or user-host data. A null or empty batch throws NullReferenceException, which
        /// the catch logs and rethrows.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebPardakht> item)
        {
            using (new JaegerMonitor("GenerateSaveRequest"))
            {
                try
                {
                    if (item == null || !item.Any())
                    {
                        throw new NullReferenceException();
                    }
                    return item?.GeneratePackets(PacketType.Pardakht, (short)PardakhtActions.SaveRequest, emitMachineSpecification: false, emitUserHostSpecification: false);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// دریافت پکت مخصوص خواندن پرداخت ها از کلاینت جهت ارسال به سرور
        /// </summary>               
        /// <returns>پکت آماده سازی شده جهت ارسال به سرور</returns>
        public static Packet GenerateReadRequest(ReadStatus status, bool ChangeReadST, short Top)
        {
            using (new JaegerMonitor("GenerateReadRequest"))
            {
                try
                {
                    // Argument order matters: index 0 holds the ReadRequest action code as text
                    // and index 1 the read options. The ReadRequest branch of DataReceived parses
                    // index 1 as JSON into a ReadOperationEventArgs.
                    List<string> contents = new List<string>
                    {
                        ((short)PardakhtActions.ReadRequest).ToString(),
                        (new ReadOperationEventArgs() { Status = status, Top = Top, ChangeReadST = ChangeReadST }).ToString()
                    };

                    // Built directly instead of through GeneratePackets, so a read request is
                    // always exactly one packet.
                    return new Packet(PacketType.Pardakht, (short)PardakhtActions.ReadRequest, null, args: contents.ToArray());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        public static List<Packet> GenerateSaveResponse(int HostID, Guid guid, DateTime Date, string Shortmessage, string message, bool SaveResultStatus)
        {
            using (new JaegerMonitor("GenerateSaveResponse"))
            {
                try
                {
                    // Wraps the single result in a one-element array and delegates to the list
                    // overload, so both paths produce packets the same way.
                    SaveResponse respList = new SaveResponse() { ReferencedId = HostID, Guid = guid, Date = Date, Shortmessage = Shortmessage, Message = message, SaveResultStatus = SaveResultStatus };
                    return GenerateSaveResponse(new SaveResponse[] { respList });
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); throw; }
            }
        }
        /// <summary>
        /// آماده سازی پکت های جواب ثبت رکورد ها طرف سرور
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> lst)
        {
            using (new JaegerMonitor("GenerateSaveResponse"))
            {
                try
                {
                    // A null or empty list throws, and the catch logs and rethrows it.
                    if (lst == null || lst != null && lst.Count() == 0)
                    {
                        throw new NullReferenceException();
                    }
                    return lst?.GeneratePackets(PacketType.Pardakht, (short)PardakhtActions.SaveResponse, emitMachineSpecification: false, emitUserHostSpecification: false);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// آماده سازی پکت های مخصوص ارسال پرداخت ها از سمت سرور به کلاینت
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebPardakht> items)
        {
            // This check sits before the monitor and the try, so a null or empty input throws
            // without being logged, unlike the other Generate methods.
            if (items == null || items.Count() <= 0)
            {
                throw new NullReferenceException();
            }
            using (new JaegerMonitor("GenerateReadResponse"))
            {
                try
                {
                    // Read responses and resets include user-host data, while save requests and
                    // save responses do not.
                    return items?.GeneratePackets(PacketType.Pardakht, (short)PardakhtActions.ReadResponse, emitMachineSpecification: false, emitUserHostSpecification: true);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// آماده سازی پکت تایید دریافت پرداخت ها و برا علامت زدن بسته داده ها در دیتابیس جهت عدم دستیابی مجدد کلاینت به این بسته
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebPardakht> pardakhts)
        {
            using (new JaegerMonitor("GenerateReset"))
            {
                try
                {
                    // Reset packets carry the same payments back, and their action code lets the
                    // receiving side tell them apart from a read response.
                    if (pardakhts == null || pardakhts != null && pardakhts.Count() == 0)
                    {
                        throw new NullReferenceException();
                    }
                    return pardakhts.GeneratePackets(PacketType.Pardakht, (short)PardakhtActions.Reset, emitMachineSpecification: false, emitUserHostSpecification: true);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }




        public string GetPacketActionEnumName(short action)
        {
            try
            {
                // Casting a short to the enum does not check the value; an undefined code prints
                // as its digits through Enum.ToString. The catch returns the text "Error(n)" with
                // the raw code.
                PardakhtActions decAction = (PardakhtActions)action;
                return decAction.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }

        public string GetPacketActionName(short action)
        {
            try
            {
                // Display text comes from Utilities.GetDisplay for the enum value; any exception
                // is logged and the result becomes "Error(n)" with the raw code.
                return Utilities.GetDisplay((PardakhtActions)action);
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }
        #endregion Methods

        #region مخصوص طرف کلاینت
        /// <summary>
        /// مدیریت تمام بسته های دریافتی توسط پارسر
        /// </summary>
        /// <param name="pack">بسته دریافت شده از سمت کلاینت</param>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // After Dispose the handlers are gone, so receiving is refused outright rather than
            // silently raising nothing.
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            // Created outside the try and disposed in finally, so the monitor scope closes on
            // every exit, including the early returns inside the cases.
            JaegerMonitor monitor = new JaegerMonitor("DataReceived");
            try
            {
                // Cancellation from a handler propagates to the caller. Any other exception,
                // including the one for an unknown action, is logged and swallowed, so the method
                // then completes normally.
                switch ((PardakhtActions)pack.PacketActions)
                {
                    case PardakhtActions.ReadResponse:
                        List<WebPardakht> lst = Json.FromJson<List<WebPardakht>>(pack.PacketContents, true);
                        var fdaResEntA = new ConnectionEventArgs<WebPardakht>(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnReadResponse, this, fdaResEntA, connection.cancellationToken, 60);
                        return;
                    case PardakhtActions.ReadRequest:
                        // Reads the options from index 1 of the args, the slot GenerateReadRequest
                        // fills, then adds the connection data so a handler can reply on the same
                        // connection.
                        var data = Json.FromJson<ReadOperationEventArgs>(pack.Args[1]);
                        data.ConnectionUniqueId = connectionUniqueId;
                        data.Connection = connection;
                        await Utilities.RaiseEvent(OnReadRequest, this, data, connection.cancellationToken, 60);
                        return;
                    case PardakhtActions.SaveRequest:// دریافت برگه پرداخت برای بررسی و ثبت در نرم افزار
                        var data1 = new ConnectionEventArgs<WebPardakht>(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveRequest, this, data1, connection.cancellationToken, 60);
                        return;
                    case PardakhtActions.SaveResponse:// جواب مربوط به ثبت برگه پرداخت در سرور 
                        var data2 = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveResponse, this, data2, connection.cancellationToken, 60);
                        return;
                    default:
                        // This exception is caught just below, logged and swallowed, so an unknown
                        // action code never reaches the caller.
                        throw new NotImplementedException("نوع بسته داده جهت فاکتور به درستی وارد نشده است");
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return; }
            finally { if (monitor != null) monitor.Dispose(); }
        }
        #endregion مخصوص طرف کلاینت


        /// <summary>
        /// بررسی چند پارامتر قبل از ثبت در فایلتر
        /// </summary>
        public ReturnedSaveFuncInfo CheckValidation()
        {
            using (new JaegerMonitor("CheckValidation"))
            {
                // Collects every failed check instead of stopping at the first, so the caller gets
                // all validation errors at once; an unexpected exception is added to the same
                // result rather than thrown.
                ReturnedSaveFuncInfo retVal = new ReturnedSaveFuncInfo();
                try
                {
                    // Dates outside the fixed range checked here are rejected.
                    if (Date < new DateTime(2010, 1, 1) || Date > new DateTime(2099, 1, 1))
                    {
                        retVal.AddReturnedValue(ReturnedState.ValidationError, "تاریخ وارد شده معتبر نمی باشد", "Date");
                    }

                    // The party counts as identified if either TafsilId is positive or TafsilGuid
                    // is set; the check fails only when both are missing.
                    if (TafsilId <= 0 && TafsilGuid == default(Guid))
                    {
                        retVal.AddReturnedValue(ReturnedState.ValidationError, "ردیف طرف حساب تفصیلی برگه پرداخت انتخاب شده معتبر نمی باشد", "TafsilGuid");
                    }

                    // Assigns a fresh Guid when it is empty, so validation also changes the
                    // instance; a second call keeps the value made by the first.
                    if (Guid == null || Guid == Guid.Empty)
                    {
                        Guid = System.Guid.NewGuid();
                    }

                    // Uses the combined Sum of all five lists. Example: a cash row of 500 plus a
                    // transfer row with Credit 0 and Debit 500 nets to 0 and fails. The message
                    // has the Source name appended.
                    if (Sum <= decimal.Zero)
                    {
                        retVal.AddReturnedValue(ReturnedState.ValidationError, "پرداخت با مبلغ صفر یا منفی قابل ثبت نمیباشد" + Source.ToString(), "Source");
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    retVal.AddReturnedValue(ex);
                }

                return retVal;
            }
        }

        public string AutoTitle(ENAction act)
        {
            using (new JaegerMonitor("AutoTitle"))
            {
                try
                {
                    string Note = "";
                    // An action outside the six listed cases leaves the prefix empty, so only the
                    // payment text follows.
                    switch (act)
                    {
                        case ENAction.Add:
                            Note += "صدور";
                            break;
                        case ENAction.Edit:
                            Note += "ویرایش";
                            break;
                        case ENAction.Delete:
                            Note += "حذف";
                            break;
                        case ENAction.Report:
                            Note += "مشاهده";
                            break;
                        case ENAction.Login:
                            Note += "ورود کاربر";
                            break;
                        case ENAction.Logout:
                            Note += "خروج کاربر";
                            break;
                        default:
                            break;
                    }
                    // Uses Id2, not Id. Example: ENAction.Edit with Id2 = 42 gives the edit word,
                    // then the fixed payment text and "(42) " with its trailing space.
                    Note += "پرداخت  (" + (Id2).ToString() + ") ";
                    return Note;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        #region Out Of Context Object Use
        [XmlIgnore, JsonIgnore]
        public bool IsDisposed { get; private set; }
        public void Dispose()
        {
            try
            {
                // Later calls return at once, so Dispose can be called more than once.
                if (IsDisposed) return;
                IsDisposed = true;

                // Clearing the four events releases the handler objects, and nothing further can
                // be raised from this instance.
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

                // SumBank, SumCheckM and SumCheckSh read 0 after this.
                Bank = null;
                CheckM = null; ;
                CheckSh = null;


            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so Dispose itself never throws.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion Out Of Context Object Use

        #endregion Temp
    }
}
