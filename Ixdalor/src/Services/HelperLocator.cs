using Microsoft.Win32;

namespace Ixdalor.Services;

/// <summary>
/// Where the helper binaries of this install live, and where WinFsp is. The install directory is
/// IXDALOR_HELPER_BINARY's folder (a helper built from source), else the extracted runtime copy of
/// the bundled payload (<see cref="HelperRuntime.RuntimeDir"/>).
/// </summary>
public sealed class HelperLocator(string installDir)
{
    public string InstallDir { get; } = installDir;

    /// <summary>The service entry binary the service registration points at.</summary>
    public string WindowsHelperPath => Path.Combine(InstallDir, "windows-helper.exe");

    /// <summary>The name a cargo build gives the service entry binary (dev layout).</summary>
    public string UnderscoreWindowsHelperPath => Path.Combine(InstallDir, "windows_helper.exe");

    /// <summary>The helper binary the app starts in <see cref="HelperMode.AppManaged"/>.</summary>
    public string HelperPath => Path.Combine(InstallDir, "ixdalor-helper.exe");

    /// <summary>manage_service.ps1 beside the binaries, or null when it isn't there.</summary>
    public string? ManageServiceScriptPath =>
        Path.Combine(InstallDir, "manage_service.ps1") is var path && File.Exists(path) ? path : null;

    /// <summary>Null when neither IXDALOR_HELPER_BINARY names a helper nor a payload is bundled.</summary>
    public static HelperLocator? Locate()
    {
        if (Environment.GetEnvironmentVariable("IXDALOR_HELPER_BINARY") is { Length: > 0 } binary &&
            Path.GetDirectoryName(Path.GetFullPath(binary)) is { } dir)
            return new HelperLocator(dir);
        return HelperRuntime.IsBundlePresent ? new HelperLocator(HelperRuntime.RuntimeDir) : null;
    }

    /// <summary>The nearest folder at or above <paramref name="startDir"/> holding a .git entry.</summary>
    public static string? FindRepoRoot(string startDir)
    {
        for (var dir = new DirectoryInfo(startDir); dir is not null; dir = dir.Parent)
        {
            if (Directory.Exists(Path.Combine(dir.FullName, ".git")) || File.Exists(Path.Combine(dir.FullName, ".git")))
                return dir.FullName;
        }
        return null;
    }

    /// <summary>WinFsp's bin folder when its DLL is installed, else null.</summary>
    public static string? FindWinFspBin()
    {
        var roots = new List<string?>();
        try
        {
            using var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\WinFsp")
                ?? Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WinFsp");
            roots.Add(key?.GetValue("InstallDir") as string);
        }
        catch (Exception)
        {
            // Fall back to the default install folder.
        }
        roots.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "WinFsp"));
        foreach (var root in roots)
        {
            if (string.IsNullOrEmpty(root)) continue;
            var bin = Path.Combine(root, "bin");
            if (File.Exists(Path.Combine(bin, "winfsp-x64.dll"))) return bin;
        }
        return null;
    }

    /// <summary>True when WinFsp's file system driver service is registered.</summary>
    public static bool IsWinFspDriverRegistered()
    {
        try
        {
            using var key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\WinFsp");
            return key is not null;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
