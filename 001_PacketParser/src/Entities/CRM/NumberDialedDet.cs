/*
 * Buffers the digits dialed on one line, with their arrival times and the connection data needed
 * to report them. ResetToken cancels any pending wait and starts a fresh 10-second one. Only a
 * wait that is still uncancelled when its delay ends raises OnNumber, so the event fires 10
 * seconds after the last reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Entities.CRM
{
    public class NumberDialedDet : Serializable<NumberDialedDet>
    {
        public string serialNumber { get; set; }
        public string ConnectionUniqueId { get; set; }


        public Guid Guid { get; set; }
        public ConnectionData connection { get; set; }

        public bool isTcp { get; set; }

        public DateTime DateM { get; set; } = DateTime.Now;

        public Int16 LineNumber { get; set; }

        public Int16 DeviceNumber { get; set; }

        public List<Tuple<Int16, DateTime>> DialedNumber { get; set; }
        private CancellationTokenSource _token = new CancellationTokenSource();
        public bool swIsActive { get; set; }

        public event Func<object, NumberDialedDet, Task> OnNumber;

        public string FullDialedNumber
        {
            get
            {
                var str = "";
                // Digits are sorted by timestamp and joined with no separator; for example, (5 at
                // 10:00:02) and (3 at 10:00:01) give "35".
                var tmp = DialedNumber?.OrderBy(x => x.Item2)?.Select(x => x.Item1);
                return string.Join(str, tmp);
            }
        }
        public void ResetToken()
        {
            _token.Cancel();
            _token = new CancellationTokenSource();
            var tkn = _token.Token;
            Task.Run(() => WaitForNumberTimeOut(10000, tkn));
        }

        private async Task WaitForNumberTimeOut(int delay, CancellationToken token)
        {
            try
            {
                await Task.Delay(delay);
                // Cancellation is checked only after the delay, so a cancelled wait still sleeps
                // its full 10 seconds before returning.
                if (token.IsCancellationRequested)
                    return;

                OnNumber?.Invoke(this, this);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

        }

    }
}
