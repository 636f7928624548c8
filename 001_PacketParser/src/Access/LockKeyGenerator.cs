/*
 * Builds and checks time-limited lock keys. A key is the lock serial's digits followed by a Unix
 * millisecond timestamp 30 minutes ahead. Validation splits the key back apart, compares the
 * serial and rejects the key once the timestamp has passed. Neither method awaits anything, so
 * each returns an already completed task.
 */
using PacketParser.BusinessLayer;
using Serilog;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace PacketParser.Access
{
    public class LockKeyGenerator
    {
        public async Task<string> KeyGeneratorAsync(long lockSerial)
        {
            try
            {
                var pass_long_date = new DateTimeOffset(DateTime.Now.AddMinutes(30)).ToUnixTimeMilliseconds();
                // The two parts are joined with no separator, so the validator can split them only
                // by a fixed 12-character serial. For example, serial 100000000001 and timestamp
                // 5000 give 1000000000015000.
                return lockSerial.ToString() + pass_long_date.ToString();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
                return "Error";
            }
        }

        public async Task<ReturnedSaveFuncInfo> KeyValidatorAsync(string key,string lockSerial)
        {
            ReturnedSaveFuncInfo ReturnedSaveInfo = new ReturnedSaveFuncInfo();
            try
            {
                if (key.Contains(" "))
                {
                    ReturnedSaveInfo.AddError("رمز عبور نمی تواند شامل فاصله باشد. فاصله ها را پاک کنید", "");
                    return ReturnedSaveInfo;
                }
                if (key.Length < 12)
                {
                    ReturnedSaveInfo.AddError("رمز عبور باید حداقل 12 رقمی باشد", "");
                    return ReturnedSaveInfo;
                }
                // The first 12 characters are the serial, and Replace strips that text to leave
                // the timestamp digits. With 1000000000015000, this yields 100000000001 and 5000.
                var pass_serial = key.Substring(0, 12);
                var pass_long_date = key.Replace(pass_serial, "");

                // A mismatch adds an error but does not return, so the expiry check still runs and
                // both errors can be reported.
                if (pass_serial != lockSerial)
                {
                    ReturnedSaveInfo.AddError("سریال قفل با کلید منطبق نیست", "");
                }
                // The key is expired once its timestamp, in local time, is at or before now. A key
                // exactly 12 characters long leaves empty timestamp text, which Convert.ToInt64
                // rejects with a FormatException.
                if (DateTimeOffset.FromUnixTimeMilliseconds(Convert.ToInt64(pass_long_date)).LocalDateTime <= System.DateTime.Now)
                {
                    ReturnedSaveInfo.AddError("اعتبار رمز منقضی شده است", "");
                }
            }
            catch (Exception ex)
            {
                // Too many digits overflow Int64, and non-numeric text fails to parse. Both map to
                // user-facing errors; any other exception, including one from a null key, is
                // logged and attached as the returned value.
                if (ex is OverflowException)
                {
                    ReturnedSaveInfo.AddError("رمز عبور غیر معتبر است", "");
                    return ReturnedSaveInfo;
                }
                if (ex is FormatException)
                {
                    ReturnedSaveInfo.AddError("فرمت رمز وارد شده معتبر نیست", "");
                    return ReturnedSaveInfo;
                }
                Log.Error(ex, "");
                ReturnedSaveInfo.AddReturnedValue(ex, "");
            }
            return ReturnedSaveInfo;
        }
    }
}
