using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Win32;
using Ixdalor.Core.Logging;

namespace Ixdalor.Services;

/// <summary>
/// Migrates an installed copy of the old Ixdalor Agent app to this one before the
/// new app provisions itself: detect → record background intent → quit →
/// uninstall → wait for removal → clean up the autostart entry.
///
/// Failure is NON-FATAL: the state becomes <see cref="LegacyMigrationState.Failed"/>
/// with a user message, and migration may be retried.
///
/// Detection sources, in order: the product's uninstall key (both hives, both
/// registry views), then the default install directory under Program Files. A hit
/// also needs the marker binary or a running legacy process in that directory.
/// </summary>
public sealed partial class LegacyAgentMigrator : ObservableObject
{
    private const string LogCategory = "LegacyAgentMigrator";

    /// <summary>The old agent's main executable name.</summary>
    private const string LegacyMainExeName = "ixdalor-agent";

    /// <summary>
    /// Every process name the old agent could have run under from its install dir.
    /// </summary>
    private static readonly string[] LegacyProcessNames =
        ["ixdalor-agent", "agent-helper", "windows-helper", "crosstown-nle"];

    private string? _installDir;
    private string? _uninstallExe;
    private bool _backgroundIntentRecorded;

    /// <summary>The old app's product name (uninstall key and autostart entry name).</summary>
    private static string LegacyProductName => HelperIdentifier.AppName;

    /// <summary>
    /// State is set only through SetState, which also raises CanProceed and RequiresUserAttention;
    /// assigning it directly would leave those two stale.
    /// </summary>
    [ObservableProperty]
    public partial LegacyMigrationState State { get; private set; }

    /// <summary>The old app's display name for the gate's interstitial copy.
    /// Set by detection (registry uninstall key, or the product name otherwise).
    /// </summary>
    [ObservableProperty]
    public partial string? DisplayName { get; private set; }

    [ObservableProperty]
    public partial string? MigrationStep { get; private set; }

    [ObservableProperty]
    public partial string? FailureMessage { get; private set; }

    public LegacyAgentMigrator()
    {
        // Starts in Checking so CanProceed is false until CheckAsync has run.
        State = LegacyMigrationState.Checking;
        DisplayName = "Ixdalor Agent";
    }

    /// <summary>True when bootstrap provisioning may proceed (no legacy app, or it's gone).</summary>
    public bool CanProceed => State is LegacyMigrationState.NotDetected or LegacyMigrationState.Complete;

    /// <summary>True when a legacy app is present, migration is mid-flight or it failed — show the migration UI.</summary>
    public bool RequiresUserAttention =>
        State is LegacyMigrationState.Detected or LegacyMigrationState.Migrating
            or LegacyMigrationState.Failed;

    // ========================================================================
    // Detection
    // ========================================================================

    /// <summary>Off-thread registry/filesystem/process probe; updates <see cref="State"/>.</summary>
    public async Task CheckAsync()
    {
        SetState(LegacyMigrationState.Checking);

        (string InstallDir, string? UninstallExe, string DisplayName)? detection;
        try
        {
            // A probe that throws counts as no legacy install, so a broken registry or process
            // query never blocks provisioning.
            detection = await Task.Run(Detect);
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(LogCategory, "Legacy detection failed — proceeding without migration.", ex);
            SetState(LegacyMigrationState.NotDetected);
            return;
        }

        if (detection == null)
        {
            IxdalorLog.Info(LogCategory, "No legacy agent install detected");
            SetState(LegacyMigrationState.NotDetected);
            return;
        }

        _installDir = detection.Value.InstallDir;
        _uninstallExe = detection.Value.UninstallExe;
        DisplayName = detection.Value.DisplayName;
        IxdalorLog.Warn(LogCategory, $"Legacy agent detected: '{detection.Value.DisplayName}' installDir={_installDir ?? "<unknown>"} " +
            $"uninstaller={_uninstallExe ?? "<missing>"}");
        SetState(LegacyMigrationState.Detected);
    }

    /// <summary>
    /// Off-thread probe for the old agent: the uninstall registry key, else the
    /// default install dir under Program Files holding the marker binary
    /// ('ixdalor-agent.exe'). Resolves the install dir (the machine hive's InstallLocation,
    /// else the default dir) and the uninstaller path (the machine hive's UninstallString,
    /// else 'uninstall.exe' in the install dir, else null). Returns null unless the
    /// marker binary exists or a legacy process runs from the install dir.
    /// </summary>
    private static (string InstallDir, string? UninstallExe, string DisplayName)? Detect()
    {
        var productName = LegacyProductName;

        var installLocation = (string?)null;
        var uninstallString = (string?)null;
        var displayName = (string?)null;

        // 1. The standard uninstall key, both hives, both registry views.
        foreach (var hive in new[] { RegistryHive.LocalMachine, RegistryHive.CurrentUser })
        foreach (var view in new[] { RegistryView.Registry64, RegistryView.Registry32 })
        {
            try
            {
                // Each hive is opened in both the 64-bit and 32-bit views because a 32-bit
                // installer writes under the redirected view; the first key found wins each value
                // through the ??= below.
                using var baseKey = RegistryKey.OpenBaseKey(hive, view);
                using var key = baseKey.OpenSubKey(
                    $@"Software\Microsoft\Windows\CurrentVersion\Uninstall\{productName}");
                if (key == null) continue;

                displayName ??= key.GetValue("DisplayName") as string;
                // The uninstaller runs elevated, so its path and the install dir it may be found in
                // come from the machine hive only, which a user-level process can't write.
                var location = (key.GetValue("InstallLocation") as string)?.Trim('"');
                if (!string.IsNullOrEmpty(location) && hive == RegistryHive.LocalMachine) installLocation ??= location;
                if (uninstallString == null && hive == RegistryHive.LocalMachine)
                {
                    var raw = key.GetValue("UninstallString") as string;
                    if (!string.IsNullOrEmpty(raw))
                    {
                        var trimmed = raw.Trim();
                        var closingQuote = trimmed.StartsWith('"') ? trimmed.IndexOf('"', 1) : -1;
                        uninstallString = trimmed.StartsWith('"')
                            ? closingQuote > 1 ? trimmed.Substring(1, closingQuote - 1) : null
                            : trimmed.Split(" /")[0];
                    }
                }
            }
            catch (Exception ex)
            {
                IxdalorLog.Warn(LogCategory, $"Uninstall-key probe failed ({hive}/{view}): {ex.Message}");
            }
        }

        // 2. The old installer's default directory under Program Files.
        var programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        var defaultInstallDir = Path.Combine(programFiles, productName);
        // The default directory is used only when the registry gave no InstallLocation, and only
        // if the marker binary is there.
        if (installLocation == null && File.Exists(Path.Combine(defaultInstallDir, "ixdalor-agent.exe")))
            installLocation = defaultInstallDir;

        if (installLocation == null)
            return null;

        var resolvedUninstaller = uninstallString
                                  ?? (File.Exists(Path.Combine(installLocation, "uninstall.exe"))
                                      ? Path.Combine(installLocation, "uninstall.exe")
                                      : null);

        var marker = File.Exists(Path.Combine(installLocation, "ixdalor-agent.exe"));
        var processes = LegacyProcesses(installLocation);
        var live = processes.Count > 0;
        // The processes are needed only for the count, so they are disposed here; LegacyProcesses
        // hands ownership to its caller.
        foreach (var proc in processes)
            proc.Dispose();
        // A registry key whose directory holds neither the marker nor a live legacy process is
        // treated as a leftover, not an install.
        if (!marker && !live)
            return null;

        return (installLocation, resolvedUninstaller, displayName ?? productName);
    }

    /// <summary>
    /// Running processes whose executable lives under the install directory —
    /// candidates by legacy process name (or every process when sweeping),
    /// filtered by full path. The caller owns disposing the returned processes.
    /// </summary>
    private static List<Process> LegacyProcesses(string installDir, bool sweepAllProcesses = false)
    {
        // A trailing backslash is forced so that a sibling such as "Ixdalor2" does not match the
        // prefix of "Ixdalor".
        var dirPrefix = installDir.TrimEnd('\\') + "\\";
        var candidates = sweepAllProcesses
            ? Process.GetProcesses()
            : LegacyProcessNames.SelectMany(Process.GetProcessesByName).ToArray();

        var result = new List<Process>();
        foreach (var process in candidates)
        {
            var path = ProcessPath(process);
            if (path != null &&
                path.StartsWith(dirPrefix, StringComparison.OrdinalIgnoreCase))
            {
                result.Add(process);
            }
            else
            {
                // Non-matching candidates are disposed here because only the returned list passes
                // to the caller.
                process.Dispose();
            }
        }
        return result;
    }

    /// <summary>Full path of a process's main module, tolerating access denial for elevated processes.</summary>
    private static string? ProcessPath(Process process)
    {
        try
        {
            // MainModule throws for processes this one cannot open (elevated or of another
            // bitness); the limited-information query below often still works for them.
            var m = process.MainModule?.FileName;
            if (!string.IsNullOrEmpty(m)) return m;
        }
        catch
        {
        }

        var processHandle = OpenProcess(ProcessQueryLimitedInformation, false, process.Id);
        if (processHandle == IntPtr.Zero) return null;
        try
        {
            var buffer = new StringBuilder(1024);
            // On input size is the buffer capacity in characters; the call fails and yields null
            // for a longer path.
            var size = (uint)buffer.Capacity;
            return QueryFullProcessImageName(processHandle, 0, buffer, ref size) ? buffer.ToString() : null;
        }
        finally
        {
            CloseHandle(processHandle);
        }
    }

    // ========================================================================
    // Migration
    // ========================================================================

    /// <summary>
    /// Quit the old app, run its uninstaller, wait for the install to disappear and
    /// remove its autostart entry. Any step that throws lands in
    /// <see cref="LegacyMigrationState.Failed"/> with a user message.
    /// </summary>
    public async Task MigrateAsync()
    {
        // Only Detected and Failed may start a run, so a second call while Migrating or after
        // Complete does nothing.
        if (State is not LegacyMigrationState.Detected and not LegacyMigrationState.Failed)
            return;

        try
        {
            SetStep("Stopping the old Ixdalor Agent...");

            // The old app's service presence is recorded once, before anything
            // is terminated or uninstalled.
            if (!_backgroundIntentRecorded)
            {
                await Task.Run(RecordLegacyBackgroundIntent);
                _backgroundIntentRecorded = true;
            }

            // PIDs that a non-elevated Kill could not stop go to the elevated script rather than
            // failing the migration.
            var unreachedPids = await Task.Run(TerminateLegacyApp);

            if (_uninstallExe != null && File.Exists(_uninstallExe))
            {
                SetStep("Removing the old app...");
                await RunUninstallerAsync(
                    _uninstallExe,
                    _installDir!,
                    unreachedPids);

                SetStep("Waiting for the uninstall to finish...");
                // The uninstaller may return before files and registry entries are gone, so
                // removal is judged by Detect returning null, polled for up to 90 s.
                if (!await WaitForRemovalAsync(TimeSpan.FromSeconds(90)))
                {
                    Fail("The old app's uninstaller did not finish.");
                    return;
                }
            }
            else
            {
                IxdalorLog.Warn(LogCategory, "Legacy uninstaller not found — proceeding without it (bootstrap owns the service takeover).");
            }

            SetStep("Cleaning up...");
            await Task.Run(RemoveLegacyAutostart);

            IxdalorLog.Info(LogCategory, "Legacy agent migration complete");
            SetState(LegacyMigrationState.Complete);
        }
        catch (Win32Exception w) when (w.NativeErrorCode == 1223)
        {
            Fail("Windows needs your permission to remove the old app.");
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(LogCategory, "Legacy agent migration failed.", ex);
            Fail(ex.Message);
        }
    }

    /// <summary>
    /// Mirror the old app's Background intent into the current user's
    /// preferences: the helper service being installed at this point means the
    /// old app ran in the background, so RunInBackground=1 is recorded;
    /// otherwise any stale marker is cleared.
    /// </summary>
    private static void RecordLegacyBackgroundIntent()
    {
        try
        {
            var servicePresent = ServiceController.GetServices().Any(s =>
                s.ServiceName.Equals(HelperIdentifier.ServiceName, StringComparison.OrdinalIgnoreCase));

            using var key = Registry.CurrentUser.CreateSubKey(HelperIdentifier.PreferencesKeyPath);
            if (servicePresent)
            {
                key.SetValue("RunInBackground", 1, RegistryValueKind.DWord);
            }
            else
            {
                key.DeleteValue("RunInBackground", throwOnMissingValue: false);
            }
            IxdalorLog.Info(LogCategory, "Recorded legacy Background intent: service " +
                (servicePresent ? "present -> RunInBackground=1" : "absent -> marker cleared"));
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Recording legacy Background intent failed: {ex.Message}");
        }
    }

    private static async Task RunUninstallerAsync(
        string uninstallExe,
        string installDir,
        IReadOnlyList<int> elevatedKillPids)
    {
        // The trailing "\*" turns the directory into a -like wildcard that matches any path inside
        // it.
        var quotedPrefix = HelperServiceController.PsQuote(installDir.TrimEnd('\\') + "\\*");

        // Batch the unreached-process kills into the elevated bootstrap (each
        // re-checked against the install dir), then start the registered
        // uninstaller silently and wait for it.
        var elevatedKills = string.Concat(elevatedKillPids.Select(pid =>
            $"$p = Get-Process -Id {pid} -ErrorAction SilentlyContinue; " +
            $"if ($p -and $p.Path -like {quotedPrefix}) {{ Stop-Process -Id {pid} -Force -ErrorAction SilentlyContinue }}; "));

        var outputFile = Path.Combine(IxdalorLog.LogDirectory, "legacy-uninstall.log");
        // *> captures every PowerShell stream; Start-Process owns uninstall.exe.
        var bootstrapScript = $"& {{ {elevatedKills}Start-Process -FilePath {HelperServiceController.PsQuote(uninstallExe)} " +
                              $"-ArgumentList '/S' -Wait }} *> {HelperServiceController.PsQuote(outputFile)}";

        var startInfo = new ProcessStartInfo
        {
            FileName = "powershell.exe",
            Arguments = "-NoProfile -WindowStyle Hidden -Command \"" + bootstrapScript + "\"",
            UseShellExecute = true,
            Verb = "runas",
            WindowStyle = ProcessWindowStyle.Hidden
        };

        // A declined elevation surfaces as Win32Exception 1223 to the caller.
        using var process = Process.Start(startInfo)
            ?? throw new InvalidOperationException("Could not start the legacy uninstaller.");
        // Waiting on the elevated PowerShell covers the uninstaller too, because Start-Process
        // -Wait keeps the script open until it exits.
        await process.WaitForExitAsync();
        IxdalorLog.Info(LogCategory,
            $"Legacy uninstaller launched (elevated kills: {elevatedKillPids.Count}, bootstrap exit {process.ExitCode})");
        HelperServiceController.LogScriptOutput("legacy-uninstall", outputFile);
    }

    private async Task<bool> WaitForRemovalAsync(TimeSpan budget)
    {
        var deadline = DateTime.UtcNow + budget;
        while (DateTime.UtcNow < deadline)
        {
            // Detect is reused as the removal check: removal counts only when the registry key and
            // default-dir marker are gone, or no marker or legacy process remains.
            var stillPresent = await Task.Run(() => Detect().HasValue);
            if (!stillPresent)
                return true;
            await Task.Delay(TimeSpan.FromSeconds(1));
        }
        return false;
    }

    /// <summary>
    /// Remove the old app's logon autostart entry from the current user's Run key.
    /// </summary>
    private static void RemoveLegacyAutostart()
    {
        try
        {
            using var run = Registry.CurrentUser.OpenSubKey(
                @"Software\Microsoft\Windows\CurrentVersion\Run", writable: true);
            if (run?.GetValue(LegacyProductName) != null)
            {
                run.DeleteValue(LegacyProductName, throwOnMissingValue: false);
                IxdalorLog.Info(LogCategory, $"Removed legacy autostart Run entry '{LegacyProductName}'");
            }
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Removing legacy autostart entry failed: {ex.Message}");
        }
    }

    private void SetState(LegacyMigrationState state)
    {
        // Leaving Failed clears the message and leaving Migrating clears the step, so the UI never
        // shows text left from an earlier state.
        if (state is not LegacyMigrationState.Failed) FailureMessage = null;
        if (state is not LegacyMigrationState.Migrating) MigrationStep = null;
        var changed = State != state;
        State = state;
        if (changed)
        {
            OnPropertyChanged(nameof(CanProceed));
            OnPropertyChanged(nameof(RequiresUserAttention));
        }
    }

    private void SetStep(string step)
    {
        // The step is set before SetState because Migrating is the one state that keeps
        // MigrationStep.
        MigrationStep = step;
        IxdalorLog.Info(LogCategory, $"migration: {step}");
        SetState(LegacyMigrationState.Migrating);
    }

    private void Fail(string message)
    {
        IxdalorLog.Error(LogCategory, $"migration failed: {message}", null);
        FailureMessage = message;
        SetState(LegacyMigrationState.Failed);
    }

    // ========================================================================
    // Process + filesystem plumbing
    // ========================================================================

    /// <summary>
    /// Quit every process running from the install dir: the legacy main app is
    /// asked to close its window first, anything else (or a main app that does not
    /// exit within 5 s) is killed with its process tree. PIDs that could not be
    /// terminated are returned for the elevated uninstall step, which kills each
    /// only after re-verifying its executable location.
    /// </summary>
    private List<int> TerminateLegacyApp()
    {
        var undying = new List<int>();
        if (_installDir == null) return undying;
        // All processes are swept, not only the known names, so that any executable run from the
        // install dir is stopped before the uninstaller runs.
        foreach (var process in LegacyProcesses(_installDir, sweepAllProcesses: true))
        {
            using (process)
            {
                try
                {
                    var isLegacy = process.ProcessName.Equals(LegacyMainExeName, StringComparison.OrdinalIgnoreCase);
                    if (isLegacy)
                    {
                        process.CloseMainWindow();
                    }

                    // Only the main app gets a graceful close; helpers, or a main app still
                    // running after 5 s, are killed with their child processes.
                    if (!isLegacy || !process.WaitForExit(5000))
                    {
                        process.Kill(entireProcessTree: true);
                        process.WaitForExit(5000);
                    }

                    IxdalorLog.Info(LogCategory, $"Terminated legacy process {process.ProcessName} (pid {process.Id})");
                }
                catch (Exception ex)
                {
                    // An elevated process survives a non-elevated Kill; leave it
                    // for the elevated uninstall step.
                    undying.Add(process.Id);
                    IxdalorLog.Warn(LogCategory, $"Could not terminate legacy {process.ProcessName} pid {process.Id} " +
                        $"({ex.Message}) — deferring to the elevated uninstall step.");
                }
            }
        }
        return undying;
    }

    // ========================================================================
    // Native queries / helpers
    // ========================================================================

    private const uint ProcessQueryLimitedInformation = 0x1000;

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern IntPtr OpenProcess(uint desiredAccess, bool inheritHandle, int processId);

    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    private static extern bool QueryFullProcessImageName(
        IntPtr process,
        uint flags,
        StringBuilder exeName,
        ref uint size);

    [DllImport("kernel32.dll")]
    private static extern bool CloseHandle(IntPtr handle);
}
