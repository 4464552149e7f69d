using System.Diagnostics;
using System.IO;
using Ixdalor.Core.Logging;

namespace Ixdalor.Services;

/// <summary>
/// Self-restart via a detached relauncher: a hidden PowerShell process that
/// waits for this process to exit, then starts a fresh instance. If the
/// relauncher can't be spawned (or there's no executable path), the caller
/// stays running.
/// </summary>
public static class AppRestarter
{
    private const string LogCategory = "AppRestarter";

    // How long the relauncher waits for this process to exit.
    private const int ExitWaitSeconds = 30;

    /// <summary>
    /// Spawns the detached relauncher. Returns false when no relaunch could be
    /// arranged (no process path, or spawning the relauncher failed) — in that
    /// case the caller must stay running.
    /// </summary>
    public static bool SpawnRelauncher()
    {
        var executablePath = Environment.ProcessPath;
        if (string.IsNullOrEmpty(executablePath))
        {
            IxdalorLog.Warn(LogCategory, "no process path to relaunch; staying running");
            return false;
        }

        var pid = Environment.ProcessId;
        // Single quotes are doubled because the path sits inside a single-quoted PowerShell
        // string; "C:\\a'b" becomes 'C:\\a''b'.
        var escapedExe = executablePath.Replace("'", "''");
        // The relauncher starts a new instance only if this PID is gone after the wait; if the
        // process is still alive after 30 seconds, nothing is launched.
        var command =
            $"Wait-Process -Id {pid} -Timeout {ExitWaitSeconds} -ErrorAction SilentlyContinue; " +
            $"if (-not (Get-Process -Id {pid} -ErrorAction SilentlyContinue)) " +
            $"{{ Start-Process -FilePath '{escapedExe}' }}";

        var startInfo = new ProcessStartInfo
        {
            FileName = Path.Combine(Environment.SystemDirectory, "WindowsPowerShell", "v1.0", "powershell.exe"),
            UseShellExecute = false,
            CreateNoWindow = true,
        };
        // ArgumentList quotes each argument, so the command goes through as one argument.
        startInfo.ArgumentList.Add("-NoProfile");
        startInfo.ArgumentList.Add("-NonInteractive");
        startInfo.ArgumentList.Add("-WindowStyle");
        startInfo.ArgumentList.Add("Hidden");
        startInfo.ArgumentList.Add("-Command");
        startInfo.ArgumentList.Add(command);

        try
        {
            // Disposing only releases the handle; the relauncher keeps running after this process
            // exits.
            using var process = Process.Start(startInfo);
            if (process is null)
            {
                IxdalorLog.Warn(LogCategory, "relauncher did not start; staying running");
                return false;
            }

            IxdalorLog.Info(LogCategory, $"restarting Ixdalor (relauncher pid {process.Id})");
            return true;
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(LogCategory, "Could not start the relauncher; staying running.", ex);
            return false;
        }
    }
}
