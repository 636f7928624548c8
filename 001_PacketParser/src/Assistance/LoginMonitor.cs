/*
 * Keeps a process-wide, in-memory list of login results by IP address. SaveAsync appends an entry
 * stamped with the current time. FailedLoginCount first lets CheckLostExpireTime empty the list
 * once its oldest entry is older than 15 minutes, then counts the entries for one IP. Nothing is
 * persisted, so counts start from zero when the process restarts.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PacketParser.Assistance
{
    public class LoginMonitor
    {
        public string Ip { get; set; }
        DateTime DateEvent { get; set; }
        public EnLoginResult LoginStatus { get; private set; }
        public static List<LoginMonitor> LstLoginMonitor = new List<LoginMonitor>();
        private static readonly object _lstLock = new object();
        /// <summary>
        /// Runs synchronously despite its signature; any exception is logged and added to the
        /// returned info instead of being thrown.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveAsync(string ip, EnLoginResult FailedType)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                LoginMonitor log = new LoginMonitor();
                log.Ip = ip; ;
                log.DateEvent = DateTime.Now;
                log.LoginStatus = FailedType;
                lock (_lstLock)
                {
                    LstLoginMonitor.Add(log);
                }


            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);

            }
            return ret;
        }

        static ReturnedSaveFuncInfo CheckLostExpireTime()
        {
            ReturnedSaveFuncInfoWithValue<LoginMonitor> retParent = new ReturnedSaveFuncInfoWithValue<LoginMonitor>();
            try
            {
                if (LstLoginMonitor == null || LstLoginMonitor.Count <= 0)
                {
                    return retParent;
                }
                // Only the first, oldest entry is checked: with entries 16 and 2 minutes old, the
                // whole list, the newer entry included, is replaced by an empty one.
                var lastavailable = LstLoginMonitor[0].DateEvent;
                if ((DateTime.Now - lastavailable).TotalMinutes > 15)
                {
                    LstLoginMonitor = new List<LoginMonitor>();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                retParent.AddReturnedValue(ex);

            }

            return retParent;
        }
        public static int FailedLoginCount(string ip)
        {
            try
            {

                if (LstLoginMonitor != null && LstLoginMonitor.Count > 0)
                {
                    lock (_lstLock)
                    {
                        CheckLostExpireTime();
                        // Counts every stored entry for this IP, whatever its LoginStatus.
                        return LstLoginMonitor.Count(p => p.Ip == ip);
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }

        public LoginMonitor()
        {
        }
    }
}
