using Microsoft.Win32;
using PacketParser;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Internet_UpdateOrgin.Classes
{
    public static class Utilities
    {
        /// <summary>
        /// A date stored as text in the registry (Mono keeps HKEY_CURRENT_USER under ~/.mono/registry);
        /// DateTime.MinValue when the value is missing or not a date.
        /// </summary>
        public static DateTime GetDate(string keyName, string valueName)
        {
            try
            {
                var value = Registry.GetValue(keyName, valueName, null)?.ToString();
                return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date : DateTime.MinValue;
            }
            catch (Exception ex)
            {
                ex.ToPerfCatch();
                return DateTime.MinValue;
            }
        }

        /// <summary>Latin digits 0-9 to the Persian digits ۰-۹; other characters stay.</summary>
        public static string ConvertToPersian(string text) =>
            new string((text ?? "").Select(c => c >= '0' && c <= '9' ? (char)('۰' + (c - '0')) : c).ToArray());

        /// <summary>The file version of a file beside the updater, 0 when it is missing.</summary>
        public static int LocalFileVersionInt(string fileName) =>
            TempFileVersionInt(Path.Combine(Application.StartupPath, fileName));

        /// <summary>
        /// The file version of the file at fullPath in the encoding of VersionStringToLong (the one the
        /// update server lists as Version); 0 when the file is missing or has no version.
        /// </summary>
        public static int TempFileVersionInt(string fullPath)
        {
            if (!File.Exists(fullPath)) return 0;
            var version = FileVersionInfo.GetVersionInfo(fullPath).FileVersion;
            return string.IsNullOrEmpty(version) ? 0 : (int)PacketParser.Utilities.VersionStringToLong(version, false);
        }
    }
}
