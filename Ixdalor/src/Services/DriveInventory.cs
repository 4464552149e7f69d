using System;
using System.Collections.Generic;
using Microsoft.Win32;
using Ixdalor.Connect;
using Ixdalor.Core.Logging;

namespace Ixdalor.Services;

/// <summary>
/// The <see cref="DriveLetterInventory"/> surface wired to the real machine:
/// the current user's hive for mapped and NFS drives, the kernel for logical
/// drives and DOS device names.
/// </summary>
public static class DriveInventory
{
    private const string LogCategory = "DriveInventory";
    /// <summary>
    /// Each subkey under this path in HKCU is named for a persistent NFS drive letter, as with the
    /// Network key.
    /// </summary>
    private const string NfsPersistentPath = @"Software\Microsoft\ClientForNFS\CurrentVersion\Persistent";

    /// <summary>
    /// Logical drives whether or not their root is reachable.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
    private static extern uint GetLogicalDrives();

    [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern uint QueryDosDeviceW(string deviceName, char[] targetPath, uint max);

    /// <summary>Letters the machine will refuse to map.</summary>
    public static IReadOnlySet<char> ReservedLetters() =>
        DriveLetterInventory.ClassifyReserved(
            LogicalDrivesMask(),
            SubkeyNames("Network"),
            SubkeyNames(NfsPersistentPath),
            DosDeviceLetters());

    /// <summary>What a single letter is held by; null if free.</summary>
    public static DriveLetterHolder? Holder(char letter)
    {
        letter = char.ToUpperInvariant(letter);
        // Only A to Z map to bits 0 to 25 of the logical-drives mask; anything else counts as
        // free. For example 'd' becomes 'D' and bit 3.
        var bit = letter - 'A';
        if (bit is < 0 or >= 26)
        {
            return null;
        }

        var inUse = (LogicalDrivesMask() & (1u << bit)) != 0;
        return DriveLetterInventory.ClassifyHolder(
            inUse,
            inUse ? VolumeFormat(letter) : null,
            RegistryString($@"Network\{letter}", "RemotePath"),
            SubkeyExists($@"{NfsPersistentPath}\{letter}"),
            DosDeviceTarget(letter));
    }

    private static string? VolumeFormat(char letter)
    {
        try
        {
            return new System.IO.DriveInfo($@"{letter}:\").DriveFormat;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"DriveFormat of {letter}: failed: {ex.Message}", nameof(VolumeFormat));
            return null;
        }
    }

    private static string? RegistryString(string hkcuPath, string valueName)
    {
        try
        {
            using var key = Registry.CurrentUser.OpenSubKey(hkcuPath);
            return key?.GetValue(valueName) as string;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $@"reading HKCU\{hkcuPath}\{valueName} failed: {ex.Message}", nameof(RegistryString));
            return null;
        }
    }

    private static bool SubkeyExists(string hkcuPath)
    {
        try
        {
            using var key = Registry.CurrentUser.OpenSubKey(hkcuPath);
            return key != null;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $@"reading HKCU\{hkcuPath} failed: {ex.Message}", nameof(SubkeyExists));
            return false;
        }
    }

    /// <summary>The full target of a drive-letter name, or null if it has none.</summary>
    private static string? DosDeviceTarget(char letter)
    {
        // Targets can be longer than MAX_PATH, so the buffer is not capped at 260.
        var buffer = new char[1024];
        try
        {
            var written = QueryDosDeviceW($"{letter}:", buffer, (uint)buffer.Length);
            if (written == 0)
            {
                return null;
            }

            // A drive-letter name maps to one string; the double-null list is
            // what a name with several mappings returns.
            var end = Array.IndexOf(buffer, '\0');
            return new string(buffer, 0, end < 0 ? (int)written : end);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"QueryDosDevice {letter}: failed: {ex.Message}", nameof(DosDeviceTarget));
            return null;
        }
    }

    private static uint LogicalDrivesMask()
    {
        try
        {
            return GetLogicalDrives();
        }
        catch (Exception ex)
        {
            // An empty mask reports no logical drives rather than failing.
            IxdalorLog.Warn(LogCategory, $"GetLogicalDrives failed: {ex.Message}", nameof(LogicalDrivesMask));
            // Callers then see every letter as free of a logical drive while the registry and
            // DOS-name sources still count.
            return 0;
        }
    }

    private static IEnumerable<string> SubkeyNames(string hkcuPath)
    {
        try
        {
            using var key = Registry.CurrentUser.OpenSubKey(hkcuPath);
            return key?.GetSubKeyNames() ?? Array.Empty<string>();
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $@"reading HKCU\{hkcuPath} failed: {ex.Message}", nameof(SubkeyNames));
            return Array.Empty<string>();
        }
    }

    /// <summary>Letters that have a DOS device name.</summary>
    private static IEnumerable<char> DosDeviceLetters()
    {
        var found = new List<char>();
        // One buffer is reused for every letter; only whether the call succeeds matters here, not
        // the target.
        var buffer = new char[1024];
        for (var c = 'A'; c <= 'Z'; c++)
        {
            try
            {
                if (QueryDosDeviceW($"{c}:", buffer, (uint)buffer.Length) != 0)
                {
                    found.Add(c);
                }
            }
            catch (Exception ex)
            {
                IxdalorLog.Warn(LogCategory, $"QueryDosDevice failed: {ex.Message}", nameof(DosDeviceLetters));
                // A failing native call would fail for every letter, so the scan stops and keeps
                // the letters already found.
                break;
            }
        }

        return found;
    }
}
