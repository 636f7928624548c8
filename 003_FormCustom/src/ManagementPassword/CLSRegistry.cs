/*
 * The store behind CLSSystem's passwords: string values under one key of the current user's
 * registry (HKEY_CURRENT_USER\Software\FormCustom). Under Mono the registry is kept per user in
 * files under ~/.mono/registry.
 */
using Microsoft.Win32;

namespace FormCustom.ManagementPassword;

public static class CLSRegistry
{
    public const string KeyPath = @"Software\FormCustom";

    /// <summary>The stored value, or an empty string when there is none.</summary>
    public static string Read(string name)
    {
        using var key = Registry.CurrentUser.OpenSubKey(KeyPath);
        return key?.GetValue(name) as string ?? "";
    }

    public static void Write(string name, string value)
    {
        using var key = Registry.CurrentUser.CreateSubKey(KeyPath);
        key.SetValue(name, value ?? "");
    }
}
