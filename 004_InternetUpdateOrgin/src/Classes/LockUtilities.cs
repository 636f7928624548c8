using PacketParser;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Internet_UpdateOrgin.Classes
{
    public static class LockUtilities
    {
        [DllImport("libc", SetLastError = true)]
        private static extern long readlink(string path, byte[] buffer, ulong size);

        /// <summary>
        /// The other processes that hold the file open, read from /proc/[pid]/fd where there is a /proc;
        /// an empty list where no process holds it (and where there is no /proc).
        /// </summary>
        public static List<Process> FindLockers(string path)
        {
            var lockers = new List<Process>();
            try
            {
                var fullPath = Path.GetFullPath(path);
                if (!File.Exists(fullPath) || !Directory.Exists("/proc/self/fd")) return lockers;
                var self = Process.GetCurrentProcess().Id;
                var buffer = new byte[4096];
                foreach (var dir in Directory.GetDirectories("/proc"))
                {
                    if (!int.TryParse(Path.GetFileName(dir), out var pid) || pid == self) continue;
                    try
                    {
                        foreach (var fd in Directory.GetFiles(Path.Combine(dir, "fd")))
                        {
                            var length = readlink(fd, buffer, (ulong)buffer.Length);
                            if (length > 0 && Encoding.UTF8.GetString(buffer, 0, (int)length) == fullPath)
                            {
                                lockers.Add(Process.GetProcessById(pid));
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // a process that ended or that is not ours to read
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
            }
            return lockers;
        }
    }
}
