using PacketParser;
using System;
using System.Net.Http;
using System.Windows.Forms;

namespace Internet_UpdateOrgin.Classes
{
    public static class SyncDatetime
    {
        /// <summary>
        /// Compares this machine's clock with the Date header of the update server's answer and, when
        /// they are more than five minutes apart and showMessage is set, tells the user.
        /// </summary>
        public static void CheckSync(bool showMessage)
        {
            try
            {
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
                {
                    var response = HttpHelpers.GetStreamAsync(HttpHelpers.ApiUrl, client).GetAwaiter().GetResult();
                    var serverDate = response.value?.Headers.Date;
                    if (serverDate == null) return;
                    if (Math.Abs((serverDate.Value.UtcDateTime - DateTime.UtcNow).TotalMinutes) > 5 && showMessage)
                        Program.ShowMessage("تاریخ و ساعت سیستم با سرور بروزرسانی یکسان نیست؛ لطفا آن را تنظیم نمایید", MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
        }
    }
}
