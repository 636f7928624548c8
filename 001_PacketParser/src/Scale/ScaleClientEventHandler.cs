/*
 * Shared singleton that exposes a mark-as-read event and raises it, with an order id, through
 * Utilities.RaiseEventOnNewThread.
 */
using Serilog;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading.Tasks;

namespace PacketParser.Scale
{
    public class ScaleClientEventHandler
    {
        public static ScaleClientEventHandler Instance { get; } = new ScaleClientEventHandler();
        public event Func<object, int, Task> OnMarkedAsRead;

        public Task OnMarkedAsReadAsync(int orderId) => Utilities.RaiseEventOnNewThread(OnMarkedAsRead, this, orderId);
    }
}
