/*
 * Writes an exception's message and stack trace to a new .txt file with a random GUID name in the
 * local application data folder. It writes at most once every five minutes and drops calls inside
 * that window. Any exception raised while writing is caught and ignored, so the caller sees no
 * error.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace PacketParser.Entities
{
    public class InternalLogger
    {
        /// <summary>
        /// Starts 2000 minutes in the past, so the first call is never throttled.
        /// </summary>
        private static DateTime _LastError = DateTime.Now.AddMinutes(-2000);
        public static void LogException(Exception ex, string description = "",[CallerMemberName] string memberName = "",
        [CallerFilePath] string sourceFilePath = "",
        [CallerLineNumber] int sourceLineNumber = 0
        )
        {
            try
            {
                // Throttle: if the last write was 3 minutes ago, the call returns without writing;
                // at 5 minutes or more it writes again.
                if(DateTime.Now.Subtract(_LastError).TotalMinutes<5)
                {
                    return;
                }

                // The timestamp is set before the write, so a failing write still blocks writes
                // for the next five minutes.
                _LastError = DateTime.Now;
                var dir=Environment.GetFolderPath
                        (Environment.SpecialFolder.LocalApplicationData);

                if(Directory.Exists(dir)==false)
                {
                        Directory.CreateDirectory(dir);
                }

                dir= Path.Combine(dir,Guid.NewGuid().ToString()+".txt");
                File.WriteAllText(dir,ex.Message + "\r\n" + "__________________" + "\r\n" + ex.StackTrace.ToString());
                return;
            }catch(Exception){
            }
        }
    }
}
