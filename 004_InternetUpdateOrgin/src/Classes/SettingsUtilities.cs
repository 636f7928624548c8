using Microsoft.Win32;
using PacketParser;
using System;

namespace Internet_UpdateOrgin.Classes
{
    /// <summary>
    /// The updater's own settings, kept beside NextUpdateApps in the registry and edited in FRMSettings:
    /// the address of the update server (read once at start, into HttpHelpers.ApiUrl) and whether the
    /// required files are updated on a silent (one part) run.
    /// </summary>
    public static class SettingsUtilities
    {
        public const string KeyName = "HKEY_CURRENT_USER\\Software\\Telvebex";
        public static readonly string DefaultApiUrl = HttpHelpers.ApiUrl;

        public static string ApiUrl
        {
            get
            {
                var url = Registry.GetValue(KeyName, "UpdateApiUrl", null) as string;
                if (string.IsNullOrWhiteSpace(url)) return DefaultApiUrl;
                return url.EndsWith("/") ? url : url + "/";
            }
            set => Registry.SetValue(KeyName, "UpdateApiUrl", value ?? "");
        }

        public static bool UpdateFiles() =>
            !bool.TryParse(Registry.GetValue(KeyName, "UpdateFiles", null) as string, out var update) || update;

        public static void SetUpdateFiles(bool update) => Registry.SetValue(KeyName, "UpdateFiles", update.ToString());
    }
}
