/*
 * Models one cheque operation record and routes packets for it. DataReceived casts the packet's
 * action code to ChequeShActions and raises OnSaveRequest or OnSaveResponse with event args built
 * from the packet and its connection. The two static generators go the other way, turning records
 * or save responses into CheckShOperation packets tagged with the matching action. Cancellation
 * reaches the caller, but any other failure during dispatch is only logged.
 */
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting.Cheque;
using PacketParser.EventArgs;
using PersianNameAttribute;
using Serilog;
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Threading.Tasks;
using Entities;

namespace PacketParser.Entities
{
    public class WebChequeShOperation : IChequeShOperation
    {
        /// <summary>
        /// These numeric values are the action codes on the wire; DataReceived reads them from
        /// PacketActions and the generators write them, so renumbering breaks both directions.
        /// </summary>
        public enum ChequeShActions : int
        {
            [PersianName("نامشخص")]
            Unknown = 0,

            [PersianName("درخواست ذخیره")]
            SaveRequest = 1,

            [PersianName("پاسخ به درخواست ذخیره")]
            SaveResponse = 2,
        }

        /// <summary>
        /// Invoked through Utilities.RaiseEvent with the connection's cancellation token;
        /// DataReceived awaits the returned task before it finishes.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebChequeShOperation>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        public SanadSt SanadSt { get; set; }
        public int SanadNo { get; set; }
        public DateTime DateM { get; set; }
        public DateTime? DateMUtc { get; set; }
        public Guid CashierGuid { get; set; }
        public Guid ChequeGuid { get; set; }
        public Guid CreditMoeinGuid { get; set; }
        public Guid? CreditTafsilGuid { get; set; }
        public Guid DebitMoeinGuid { get; set; }
        public Guid? DebitTafsilGuid { get; set; }
        public short Ordinal { get; set; }
        public DateTime Modified { get; set; }
        public bool Status { get; set; }
        public Guid Guid { get; set; }
        public ENCheckSHStatus? OldState { get; set; }
        public ENCheckSHStatus NewState { get; set; }

        public bool IsDisposed { get; private set; }

        public ServerStatusForClient ServerStatus { get; set; }

        public short StatusId { get; set; }

        public async Task DataReceived(Packet pack,
            string connectionUniqueId,
            ConnectionData connection)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            // The using declaration keeps the monitor alive until the method exits, so it spans
            // the awaited handlers too.
            using var monitor = new JaegerMonitor();

            try
            {
                // Any code without a case, such as 0 (Unknown) or 7, falls to the default branch
                // and is logged, not thrown.
                switch ((ChequeShActions)pack.PacketActions)
                {
                    case ChequeShActions.SaveRequest:
                        await Utilities.RaiseEvent(OnSaveRequest, this, new ConnectionEventArgs<WebChequeShOperation>(
                              pack,
                              connectionUniqueId,
                              connection), connection.cancellationToken);
                        break;
                    case ChequeShActions.SaveResponse:
                        await Utilities.RaiseEvent(OnSaveResponse, this, new SaveResponseEventArgs(pack,
                            connectionUniqueId, connection), connection.cancellationToken);
                        break;
                    default:
                        Log.Error($"Unrecognized packetAction for {nameof(PacketType.CheckShOperation)}({pack.PacketActions})");
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                // Rethrown so that cancellation still reaches the caller instead of being
                // swallowed by the general catch below.
                throw;
            }
            catch (Exception ex)
            {
                // Other handler exceptions are logged with an empty message and not propagated, so
                // the caller sees a normal completion.
                Log.Error(ex, "");
            }
        }

        public string GetPacketActionName(short action)
        {
            // The cast accepts any short, so codes with no matching member are still passed to
            // GetDisplay.
            return ((ChequeShActions)action).GetDisplay();
        }

        public static List<Packet> GenerateSaveRequest(IEnumerable<WebChequeShOperation> items,
            Guid packetRefrencedId,
            int partitionId = 0)
        {
            // A null input yields null rather than an empty list, so callers must check the
            // result.
            if (items == null)
                return null;
            // packetRefrencedId is passed as the TranNo argument, and partitionId defaults to 0
            // when omitted.
            return Utilities.GeneratePackets(items, PacketType.CheckShOperation, (short)ChequeShActions.SaveRequest,
                TranNo: packetRefrencedId,
                partitionId: partitionId);
        }

        public static List<Packet> GenerateSaveResponse(IEnumerable<PacketParser.EventArgs.SaveResponse> responses)
        {
            if (responses == null)
                return null;
            // Unlike save requests, no TranNo or partition is passed here.
            return Utilities.GeneratePackets(responses, PacketType.CheckShOperation, (short)ChequeShActions.SaveResponse);
        }
    }
}
