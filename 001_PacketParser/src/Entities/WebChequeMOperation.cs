/*
 * Describes one cheque state change as an accounting entry: the cheque, its old and new states,
 * debit and credit Moein accounts with optional Tafsil GUIDs, and document numbering. Instances
 * also handle the packet side under PacketType.CheckMOperation. The static Generate methods wrap
 * operations or save results in packets tagged with a ChequeMActions code, and DataReceived turns
 * incoming packets back into OnSaveRequest or OnSaveResponse events. Errors are written to Serilog
 * rather than WebErrorLog.
 */
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting;
using PacketParser.Entities.Interfaces.Accounting.Cheque;
using PacketParser.EventArgs;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
    public class WebChequeMOperation : IChequeMOperation
    {
        public event Func<object, ConnectionEventArgs<WebChequeMOperation>, Task> OnSaveRequest;

        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        /// <summary>
        /// These are the wire codes for this packet type: Unknown is 0, SaveRequest 1 and
        /// SaveResponse 2, and incoming PacketActions values are cast straight to these members.
        /// </summary>
        public enum ChequeMActions
        {
            [PersianNameAttribute.PersianName("نامشخص")]
            Unknown,

            [PersianNameAttribute.PersianName("درخواست ذخیره")]
            SaveRequest,

            [PersianNameAttribute.PersianName("پاسخ به درخواست ذخیره")]
            SaveResponse
        }

        public DateTime DateM { get; set; }
        public DateTime? DateMUtc { get; set; }

        public Guid CashierGuid { get; set; }


        public int SanadNO { get; set; }

        

        public SanadSt SanadSt { get; set; }
        
        public DateTime DateSabt { get; set; }
        public bool? Avale2re_Transfer { get; set; }

        public Guid GuidCheque { get; set; }
        public Guid CreditMoeinGuid { get; set; }
        public Guid? CreditTafsilGuid { get; set; }
        public Guid DebitMoeinGuid { get; set; }
        public Guid? DebitTafsilGuid { get; set; }

        public short Ordinal { get; set; }
        public DateTime Modified { get; set; }
        public bool Status { get; set; }
        public Guid Guid { get; set; }
        /// <summary>
        /// OldState is nullable while NewState is required; IsSanadAffective starts true, and the
        /// two Tafsil flags stay null unless set.
        /// </summary>
        public ENUMCheck? OldState { get; set; }
        public ENUMCheck NewState { get; set; }
        [DefaultValue(true)]
        public bool IsSanadAffective { get; set; } = true;
        public bool? IsDebitTafsilAffective { get; set; }
        public bool? IsCreditTafsilAffective { get; set; }
        public string Description { get; set; }

        public ServerStatusForClient ServerStatus { get; set; }

        public bool IsDisposed { get; private set; }

        public Document? AsType { get; set; }

        public Guid? AsGuid { get; set; }

        public short StatusId { get; set; }





        /// <summary>
        /// Throws if IsDisposed is set, then dispatches on the action code. Save requests are
        /// wrapped in ConnectionEventArgs and save responses in SaveResponseEventArgs before their
        /// event is awaited with the connection's cancellation token.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (JaegerMonitor monitor = new JaegerMonitor())
            {
                try
                {
                    switch ((ChequeMActions)pack.PacketActions)
                    {
                        case ChequeMActions.SaveRequest:
                            {
                                var arg = new ConnectionEventArgs<WebChequeMOperation>(pack, connectionUniqueId, connection);
                                await OnSaveRequest.RaiseEvent(this, arg, cancellationToken: connection.cancellationToken);
                                break;
                            }
                        case ChequeMActions.SaveResponse:
                            {
                                var arg = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                                await OnSaveResponse.RaiseEvent(this, arg, cancellationToken: connection.cancellationToken);
                                break;
                            }
                        // Unknown and any undefined code are logged and otherwise ignored.
                        default:
                            Log.Error($"Unrecognized packetAction for CheckMOperation({pack.PacketActions})");
                            break;
                    }
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception Ex)
                {
                    Log.Error(Ex, "");
                }
            }
        }
        /// <summary>
        /// Has no try/catch, so any exception from GetDisplay reaches the caller.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            return ((ChequeMActions)action).GetDisplay();
        }

        /// <summary>
        /// Null items give null. packetRefrencedId is passed as the packets' TranNo, tying these
        /// save packets to that reference.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebChequeMOperation> items, Guid packetRefrencedId, int partitionId = 0)
        {
            return items?.GeneratePackets(PacketType.CheckMOperation, (short)ChequeMActions.SaveRequest, TranNo: packetRefrencedId, partitionId: partitionId);
        }

        /// <summary>
        /// Null responses give null, and no partition or debug text is set.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<PacketParser.EventArgs.SaveResponse> responses)
        {
            return responses?.GeneratePackets(PacketType.CheckMOperation, (short)ChequeMActions.SaveResponse);
        }
    }
}
