using Internet_UpdateOrgin.Classes;
using PacketParser;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Internet_UpdateOrgin
{
    public static class Program
    {
        /// <summary>The parts being updated, as given on the command line.</summary>
        public static List<FileManagement_Parts> parts = new List<FileManagement_Parts>();

        /// <summary>
        /// Internet_UpdateOrgin.exe part [part ...] [/user]
        /// Each part is a FileManagement_Parts name or number (Accounting, 12, ...); /user marks a start
        /// by the user, which shows the window at once. One part alone is a silent check by that program.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            // WebFileManagement and InternetUpdate copy ApiUrl into static fields on first use.
            HttpHelpers.ApiUrl = SettingsUtilities.ApiUrl;
            LogCache.Instance.Value.Init(ENSource.Updator, Application.ProductVersion, Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Log")).FullName);
            var userExecute = false;
            foreach (var arg in args)
            {
                if (arg.Equals("/user", StringComparison.OrdinalIgnoreCase))
                    userExecute = true;
                else if (Enum.TryParse(arg, true, out FileManagement_Parts part) && Enum.IsDefined(typeof(FileManagement_Parts), part))
                    parts.Add(part);
                else
                    Console.Error.WriteLine($"unknown part: {arg}");
            }
            if (parts.Count == 0)
            {
                Console.Error.WriteLine("usage: Internet_UpdateOrgin.exe part [part ...] [/user]   (update server: " + HttpHelpers.ApiUrl + ")");
                return 2;
            }
            DownloadUtilities.TempFolder();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmUpdate(parts, userExecute));
            return 0;
        }

        public static void ShowMessage(string text, MessageBoxIcon icon) =>
            MessageBox.Show(text, "بروزرسانی", MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1,
                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
    }
}
