using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading.Tasks;
using Microsoft.Win32;
using Ixdalor.Core.Logging;

namespace Ixdalor.Services;

/// <summary>The outcome of a service-start attempt.</summary>
public enum ServiceStartResult
{
	/// <summary>The service is running (or was already running).</summary>
	Started,

	/// <summary>
	/// The service is registered but the Service Control Manager rejected the start because
	/// the log-on failed (<c>Win32Exception</c> 1069, <c>ERROR_SERVICE_LOGON_FAILED</c>).
	/// Recovering means re-running <c>manage_service.ps1 install-full</c> elevated.
	/// </summary>
	LogonFailure,

	/// <summary>Any other failure (not installed, access denied, SCM error).</summary>
	Failed,
}

/// <summary>
/// Installs, starts, stops and probes the helper Windows service. State is read from the
/// Service Control Manager and the service's registry key; privileged changes go through
/// an elevated <c>manage_service.ps1</c> (<c>install-full</c>, <c>uninstall-full</c>,
/// <c>logon</c>, <c>logout</c>).
/// </summary>
public sealed class HelperServiceController(HelperLocator locator)
{
    private const string LogCategory = "HelperServiceController";
    private static readonly TimeSpan ServiceStateTimeout = TimeSpan.FromSeconds(30);
    /// <summary>
    /// A Win32Exception with this code from Process.Start means the elevation prompt was refused,
    /// not that the script failed.
    /// </summary>
    private const int ErrorCancelled = 1223; // ERROR_CANCELLED — UAC dismissed

    private static string ServiceName => HelperIdentifier.ServiceName;

    /// <summary>
    /// Quote a literal for embedding in a single-quoted PowerShell string inside our
    /// <c>-Command</c> one-liner: wrap in single quotes, double any embedded single quote
    /// (PowerShell also treats the typographic single quotes as quote characters).
    /// </summary>
    internal static string PsQuote(string s) =>
        "'" + s.Replace("'", "''")
               .Replace("\u2018", "\u2018\u2018")
               .Replace("\u2019", "\u2019\u2019")
               .Replace("\u201A", "\u201A\u201A")
               .Replace("\u201B", "\u201B\u201B") + "'";

    public Task<bool> IsInstalledAsync() =>
        Task.Run(() =>
        {
            try
            {
                return ServiceController.GetServices().Any(s =>
                    s.ServiceName.Equals(ServiceName, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception ex)
            {
                IxdalorLog.Warn(LogCategory, $"IsInstalled probe failed: {ex.Message}");
                return false;
            }
        });

    /// <summary>
    /// IsInstalled is name-only; a leftover registration pointing at another build's helper
    /// would otherwise mask a real install. Read the service's registered ImagePath and
    /// confirm it resolves to the helper exe we'd launch. A missing entry reports false
    /// (so the UI prompts for reinstall) — but a *read error* reports true so we don't
    /// enter a reinstall loop on a probe hiccup.
    /// </summary>
    public bool IsRegisteredToOurInstall()
    {
        // With no locator there is nothing to compare against, so the registration is treated as
        // ours rather than prompting a reinstall.
        if (locator == null) return true;

        try
        {
            using var key = Registry.LocalMachine.OpenSubKey($@"SYSTEM\CurrentControlSet\Services\{ServiceName}");
            // An absent key, a missing value or an empty string all report false, which prompts a
            // reinstall.
            if (key?.GetValue("ImagePath") is not string imagePath || imagePath.Length == 0)
                return false;

            // Only the leading executable is compared, so arguments appended to ImagePath do not
            // affect the match.
            bool matches = ImagePathPointsAt(imagePath, locator.WindowsHelperPath);
            if (!matches)
            {
                IxdalorLog.Warn(LogCategory,
                    $"Service '{ServiceName}' is registered to a different install: {imagePath} " +
                    $"(expected {locator.WindowsHelperPath})");
            }
            return matches;
        }
        catch (Exception ex)
        {
            // Read errors shouldn't trigger the install flow on top of a running helper.
            IxdalorLog.Warn(LogCategory, $"ImagePath probe failed: {ex.Message}");
            return true;
        }
    }

    /// <summary>
    /// True when a registered service ImagePath executable resolves to the expected helper
    /// exe. The registered value is the full command line, so we extract the leading
    /// executable and compare full paths case-insensitively (Windows FS).
    /// </summary>
    internal static bool ImagePathPointsAt(string imagePath, string expectedHelperExe)
    {
        string? exe = ExtractExecutable(imagePath);
        if (exe == null) return false;

        try
        {
            return string.Equals(
                Path.GetFullPath(exe),
                Path.GetFullPath(expectedHelperExe),
                StringComparison.OrdinalIgnoreCase);
        }
        catch (Exception)
        {
            // An unparseable path can't be "ours".
            return false;
        }
    }

    /// <summary>
    /// Pull the leading executable out of a SCM command line: the double-quoted token if the
    /// path is quoted, otherwise everything up to and including the first <c>.exe</c>.
    /// </summary>
    private static string? ExtractExecutable(string imagePath)
    {
        if (string.IsNullOrWhiteSpace(imagePath)) return null;
        string trimmed = imagePath.Trim();

        if (trimmed.StartsWith('"'))
        {
            int closing = trimmed.IndexOf('"', 1);
            // A lone opening quote, or an empty pair of quotes, yields null and therefore "not
            // ours".
            return closing > 1 ? trimmed.Substring(1, closing - 1) : null;
        }

        int exeEnd = trimmed.IndexOf(".exe", StringComparison.OrdinalIgnoreCase);
        // An unquoted "C:\Apps\helper.exe --svc" yields "C:\Apps\helper.exe"; a path with no
        // ".exe" yields null.
        return exeEnd >= 0 ? trimmed[..(exeEnd + 4)] : null;
    }

    public Task<bool> IsRunningAsync() =>
        Task.Run(() =>
        {
            try
            {
                using var sc = new ServiceController(ServiceName);
                return sc.Status == ServiceControllerStatus.Running;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
            catch (Exception ex)
            {
                IxdalorLog.Warn(LogCategory, $"IsRunning probe failed: {ex.Message}");
                return false;
            }
        });

    /// <summary>
    /// True if the service is running, starting, or continuing. Stricter than
    /// <see cref="IsRunningAsync"/>: lets a caller wait for the install's own
    /// auto-start to land instead of racing it with a second <see cref="StartAsync"/>.
    /// </summary>
    public Task<bool> IsStartingOrRunningAsync() =>
        Task.Run(() =>
        {
            try
            {
                using var sc = new ServiceController(ServiceName);
                return sc.Status is ServiceControllerStatus.Running
                    or ServiceControllerStatus.StartPending
                    or ServiceControllerStatus.ContinuePending;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
            catch (Exception ex)
            {
                // Probe glitch — assume the service is on its way rather than racing a
                // second Start-Service against the install's own auto-start.
                IxdalorLog.Warn(LogCategory, $"IsStartingOrRunning probe failed: {ex.Message}");
                return true;
            }
        });

    public Task<ServiceStartResult> StartAsync() =>
        Task.Run(() =>
        {
            try
            {
                using var sc = new ServiceController(ServiceName);
                if (sc.Status == ServiceControllerStatus.Running)
                    return ServiceStartResult.Started;

                sc.Start();
                // WaitForStatus throws on the 30 s timeout, so a service stuck in StartPending
                // reports Failed.
                sc.WaitForStatus(ServiceControllerStatus.Running, ServiceStateTimeout);
                return ServiceStartResult.Started;
            }
            catch (Exception ex)
            {
                IxdalorLog.Error(LogCategory, $"Starting service '{ServiceName}' failed.", ex);
                // 1069 ERROR_SERVICE_LOGON_FAILED. See LogonFailure.
                if (ex.InnerException is System.ComponentModel.Win32Exception { NativeErrorCode: 1069 })
                    return ServiceStartResult.LogonFailure;
                return ServiceStartResult.Failed;
            }
        });

    /// <summary>
    /// Reverts the service to log on as LocalSystem via elevated
    /// <c>manage_service.ps1 logout</c>.
    /// </summary>
    public Task<bool> RevertToLocalSystemAsync() => RunManageServiceElevatedAsync(
        postScriptStatement: null,
        args: ["logout", HelperIdentifier.AppName]);

    /// <summary>
    /// Switches the service to log on as a user account via elevated
    /// <c>manage_service.ps1 logon</c>.
    /// </summary>
    public Task<bool> AuthorizeAsUserAsync() => RunManageServiceElevatedAsync(
        postScriptStatement: null,
        args: ["logon", HelperIdentifier.AppName]);

    /// <summary>
    /// True if the service is registered to log on as a named account (user mode), as
    /// opposed to a built-in system account. A missing registry value reads as not
    /// user-mode.
    /// </summary>
    public bool IsRunningAsUser()
    {
        try
        {
            using var key = Registry.LocalMachine.OpenSubKey(
                $@"SYSTEM\CurrentControlSet\Services\{ServiceName}");
            // A missing ObjectName counts as a system account, so the service is reported as not
            // running as a user.
            if (key?.GetValue("ObjectName") is not string account || account.Length == 0)
                return false;
            return !IsSystemAccount(account);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"ObjectName probe failed: {ex.Message}");
            return false;
        }
    }

    /// <summary>
    /// The IXDALOR_LOG value the registered service carries in its REG_MULTI_SZ
    /// Environment, or null when unset / unreadable.
    /// </summary>
    public string? RegisteredIxdalorLog()
    {
        try
        {
            using var key = Registry.LocalMachine.OpenSubKey(
                $@"SYSTEM\CurrentControlSet\Services\{ServiceName}");
            if (key?.GetValue("Environment") is not string[] lines)
                return null;
            foreach (var line in lines)
            {
                if (line.StartsWith("IXDALOR_LOG=", StringComparison.OrdinalIgnoreCase))
                    return line["IXDALOR_LOG=".Length..];
            }
            return null;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"IXDALOR_LOG probe failed: {ex.Message}");
            return null;
        }
    }

    private static bool IsSystemAccount(string account) =>
        account.Equals("LocalSystem", StringComparison.OrdinalIgnoreCase) ||
        account.Equals(@".\LocalSystem", StringComparison.OrdinalIgnoreCase) ||
        account.Equals("LocalService", StringComparison.OrdinalIgnoreCase) ||
        account.Equals("NetworkService", StringComparison.OrdinalIgnoreCase) ||
        account.Equals(@"NT AUTHORITY\LocalService", StringComparison.OrdinalIgnoreCase) ||
        account.Equals(@"NT AUTHORITY\NetworkService", StringComparison.OrdinalIgnoreCase) ||
        account.Equals(@"NT AUTHORITY\SYSTEM", StringComparison.OrdinalIgnoreCase);

    public Task<bool> StopAsync() =>
        Task.Run(() =>
        {
            try
            {
                using var sc = new ServiceController(ServiceName);
                if (sc.Status == ServiceControllerStatus.Stopped)
                    return true;

                sc.Stop();
                sc.WaitForStatus(ServiceControllerStatus.Stopped, ServiceStateTimeout);
                return true;
            }
            catch (Exception ex)
            {
                IxdalorLog.Error(LogCategory, $"Stopping service '{ServiceName}' failed.", ex);
                return false;
            }
        });

    public Task<bool> InstallFullAsync()
    {
        if (locator == null)
        {
            IxdalorLog.Error(LogCategory,
                "Cannot install: agent helper binaries not found. Set IXDALOR_HELPER_BINARY or " +
                "install the app with bundled helpers.");
            return Task.FromResult(false);
        }

        // Dev layout: materialize windows-helper.exe from windows_helper.exe whenever the
        // target is missing or older than the source.
        string installDir = locator.InstallDir;
        bool targetExists = File.Exists(locator.WindowsHelperPath);
        // The copy also happens when the dash-named exe is older than the underscore one, so dev
        // rebuilds reach the service.
        bool devLayoutShim = File.Exists(locator.UnderscoreWindowsHelperPath) &&
            (!targetExists ||
             File.GetLastWriteTimeUtc(locator.UnderscoreWindowsHelperPath) >
             File.GetLastWriteTimeUtc(locator.WindowsHelperPath));
        if (devLayoutShim)
        {
            try
            {
                File.Copy(locator.UnderscoreWindowsHelperPath, locator.WindowsHelperPath, overwrite: true);
                IxdalorLog.Info(LogCategory,
                    "Copied windows_helper.exe -> windows-helper.exe (dev-layout shim).");
            }
            catch (Exception ex)
            {
                IxdalorLog.Error(LogCategory, "Copying windows_helper.exe failed.", ex);
                return Task.FromResult(false);
            }
        }
        else if (!targetExists)
        {
            IxdalorLog.Error(LogCategory,
                $"windows-helper.exe not found in {installDir} — the service entry binary " +
                "is required (the script bakes {InstallDir}\\windows-helper.exe into the " +
                "service registration).");
            return Task.FromResult(false);
        }

        string? appData = Environment.GetEnvironmentVariable("APPDATA");
        string? localAppData = Environment.GetEnvironmentVariable("LOCALAPPDATA");
        string? userProfile = Environment.GetEnvironmentVariable("USERPROFILE");
        // These profile paths are handed to the elevated script, whose own environment may belong
        // to another account.
        if (appData == null || localAppData == null || userProfile == null)
        {
            IxdalorLog.Error(LogCategory,
                "APPDATA / LOCALAPPDATA / USERPROFILE env vars missing.");
            return Task.FromResult(false);
        }

        // On a dev layout, also stamp the service's registered environment.
        return RunManageServiceElevatedAsync(
            postScriptStatement: BuildServiceEnvFixup(installDir),
            args: ["install-full", HelperIdentifier.AppName, installDir,
                   appData, localAppData, userProfile, HelperIdentifier.DesiredIxdalorLog]);
    }

    /// <summary>
    /// PowerShell statement run after the elevated script that writes the service's
    /// registered Environment (PATH prefix, agent.env entries, GStreamer env, IXDALOR_LOG).
    /// Null when the install dir carries a bundled GStreamer runtime, so no override is
    /// registered.
    /// </summary>
    private static string? BuildServiceEnvFixup(string installDir)
    {
        if (Directory.Exists(Path.Combine(installDir,
                "gstreamer\\1.0\\msvc_x86_64\\bin")))
        {
            return null;
        }

        // Dev layout: a user-installed GStreamer.
        var pathDirs = HelperDevEnvironment.PathPrefixDirs(installDir);
        if (pathDirs.Count == 0)
        {
            IxdalorLog.Warn(LogCategory,
                "No GStreamer/mediainfo dirs found — the service will likely fail to start " +
                "(missing DLLs). Install GStreamer or run the packaged app.");
        }

        // Extra variables from agent.env.
        var envEntries = HelperDevEnvironment.ReadAgentEnvFile();
        IxdalorLog.Info(LogCategory,
            $"Service env fixup: PATH+={string.Join(";", pathDirs)}; " +
            $"agent.env keys: {string.Join(",", envEntries.Select(e => e.Key))}; " +
            $"IXDALOR_LOG={HelperIdentifier.DesiredIxdalorLog}");

        var svcKey = PsQuote(@"HKLM:\SYSTEM\CurrentControlSet\Services\" + HelperIdentifier.ServiceName);
        // A trailing separator is added only when there are prefix dirs, so the system Path
        // appends without a doubled ";".
        var pathValue = string.Join(";", pathDirs) + (pathDirs.Count > 0 ? ";" : "");

        // The parentheses make PowerShell join the PATH prefix with $sp before the array is built,
        // so it is one value.
        var values = new List<string> { "(" + PsQuote("PATH=" + pathValue) + " + $sp)" };
        values.AddRange(envEntries.Select(e => PsQuote($"{e.Key}={e.Value}")));
        values.AddRange(HelperDevEnvironment.MonolithGStreamerEnv()
            .Select(e => PsQuote($"{e.Key}={e.Value}")));
        values.Add(PsQuote($"IXDALOR_LOG={HelperIdentifier.DesiredIxdalorLog}"));

        // The Environment value is written only if the service key exists, so a failed install
        // writes nothing.
        return $"if (Test-Path {svcKey}) {{ " +
               $"$sp = (Get-ItemProperty 'HKLM:\\SYSTEM\\CurrentControlSet\\Control\\Session Manager\\Environment' -Name Path).Path; " +
               $"New-ItemProperty -Path {svcKey} -Name Environment -Value @({string.Join(", ", values)}) -PropertyType MultiString -Force | Out-Null " +
               $"}}";
    }

    /// <summary>
    /// Elevated uninstall via <c>manage_service.ps1 uninstall-full</c>.
    /// </summary>
    public Task<bool> UninstallFullAsync() => RunManageServiceElevatedAsync(
        postScriptStatement: null,
        args: ["uninstall-full", HelperIdentifier.AppName]);

    private async Task<bool> RunManageServiceElevatedAsync(
        string? postScriptStatement, string[] args)
    {
        var script = FindManageServiceScript();
        if (script == null)
        {
            IxdalorLog.Error(LogCategory,
                "manage_service.ps1 not found (next to helper binaries or in repo).");
            return false;
        }

        // Script output goes to a log file, which is read back and logged below so
        // failures of the elevated session are still diagnosable.
        var outputFile = Path.Combine(IxdalorLog.LogDirectory, $"manage_service-{args[0]}.log");
        // Every argument is PsQuoted, so spaces and quote characters in paths stay a single
        // argument.
        var inner = string.Join(" ", args.Select(PsQuote));

        // Run the script (output to a file), capture its exit code into a variable
        // first, then run the optional post-statement (its own native calls reset
        // $LASTEXITCODE), then exit with the captured code.
        var tail = postScriptStatement == null ? "" : " " + postScriptStatement + ";";
        var script_ =
            $"powershell.exe -ExecutionPolicy Bypass -NoProfile -File {PsQuote(script)} {inner} *> {PsQuote(outputFile)}; " +
            $"$code = $LASTEXITCODE;{tail} exit $code";

        // Elevate through the shell (runas verb).
        var psi = new ProcessStartInfo
        {
            FileName = "powershell.exe",
            Arguments =
                $"-ExecutionPolicy Bypass " +
                $"-NoProfile " +
                $"-WindowStyle Hidden " +
                $"-Command \"{script_}\"",
            UseShellExecute = true,
            Verb = "runas",
            WindowStyle = ProcessWindowStyle.Hidden,
        };

        try
        {
            IxdalorLog.Info(LogCategory, $"manage_service.ps1 {args[0]} (elevated)...");
            using var process = Process.Start(psi);
            if (process == null) return false;
            await process.WaitForExitAsync().ConfigureAwait(false);
            IxdalorLog.Info(LogCategory,
                $"manage_service.ps1 {args[0]} exited with {process.ExitCode}");
            // The output file is read only after the process exits, so the script has finished
            // writing it.
            LogScriptOutput(args[0], outputFile);
            // Success depends only on the script's exit code, never on the post-statement's.
            return process.ExitCode == 0;
        }
        catch (System.ComponentModel.Win32Exception ex) when (ex.NativeErrorCode == ErrorCancelled)
        {
            IxdalorLog.Warn(LogCategory, "User dismissed the UAC prompt.");
            return false;
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(LogCategory, $"manage_service.ps1 {args[0]} failed.", ex);
            return false;
        }
    }

    /// <summary>
    /// Reads back + logs the elevated script's captured output so a failed elevated
    /// action is diagnosable even though its stdout isn't inherited.
    /// </summary>
    internal static void LogScriptOutput(string action, string outputFile)
    {
        try
        {
            if (!File.Exists(outputFile))
            {
                IxdalorLog.Warn(LogCategory,
                    $"manage_service.ps1 {action}: no output file written ({outputFile}) — " +
                    "the elevated session may have failed before the script ran.");
                return;
            }

            var captured = File.ReadAllText(outputFile).Trim();
            IxdalorLog.Info(LogCategory,
                captured.Length == 0
                    ? $"manage_service.ps1 {action}: (script produced no output)"
                    : $"manage_service.ps1 {action} output:\n{captured}");
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Could not read script output file: {ex.Message}");
        }
    }

    private string? FindManageServiceScript()
    {
        // Sibling of the helper binaries (locator.ManageServiceScriptPath), falling back
        // to the repo when not running from a packaged/bundled layout.
        var sibling = locator?.ManageServiceScriptPath;
        // The locator path is returned without an existence check; the repo fallback is tried only
        // when there is no locator path.
        if (sibling != null) return sibling;

        var repoRoot = HelperLocator.FindRepoRoot(AppContext.BaseDirectory);
        if (repoRoot != null)
        {
            var candidate = Path.Combine(repoRoot, "langohr", "Scripts", "manage_service.ps1");
            if (File.Exists(candidate)) return candidate;
        }

        return null;
    }
}
