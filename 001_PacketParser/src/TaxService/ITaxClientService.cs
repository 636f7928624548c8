/*
 * Declares a tax service client. ConnectAsync returns login results, SendAsync submits one
 * WebOrder with its id, and TrackingOrderAsync turns a list of tracking entries into tracking
 * results. OnDisposed lets holders react to disposal.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs.TaxService;
using System;

namespace PacketParser.TaxService
{
    public interface ITaxClientService : INpDisposable
    {
        event Action<object, System.EventArgs> OnDisposed;

        Task<TaxLoginEventArgs> ConnectAsync();
        Task<ReturnedSaveFuncInfoWithValue<TaxInvoiceResultEventArgs>> SendAsync(
                        WebOrder order,
                        int orderId);
        Task<List<TaxInvoiceTrackingEventArgs>> TrackingOrderAsync(
                        List<InvoiceTrackingEventArgs> trackingList);
    }
}
