using System.Diagnostics;
using Ixdalor.Core.Logging;

namespace Ixdalor.Services
{
    /// <summary>Installs the two bundled prerequisites the agent needs, the Microsoft Visual C++ runtime and WinFsp, elevated and only when they are absent or outdated.</summary>
    public static class PrerequisiteInstaller
    {
        private const string LogCategory = "PrerequisiteInstaller";

        /// <summary>Oldest msvcp140.dll version accepted.</summary>
        private static readonly Version MinimumVcRuntime = new(14, 40);

        private const string VcRuntimeName = "Visual C++ runtime";
        private const string WinFspName = "WinFsp";
        private const string VcRuntimeRegistryKey = @"SOFTWARE\Microsoft\VisualStudio\14.0\VC\Runtimes\x64";

        private enum VcRuntimeStatus { Ready, Failed, RestartPending }

        /// <summary>Ensures the Visual C++ runtime first, then WinFsp. Returns a message for the app to show, or null when both are in place.
        /// onInstalling fires before each install begins.</summary>
        public static async Task<string?> EnsureAllAsync(Action<string>? onInstalling = null)
        {
            // The VC++ runtime is handled before WinFsp. A failure or a pending restart returns
            // early, so WinFsp is not touched in that run.
            switch (await EnsureVcRuntimeAsync(onInstalling).ConfigureAwait(false)) {
                case VcRuntimeStatus.Failed:
                    return InstallFailed(VcRuntimeName);
                case VcRuntimeStatus.RestartPending:
                    return "Restart your computer to finish installing the Visual C++ runtime.";
            }
            if (!await EnsureWinFspAsync(onInstalling).ConfigureAwait(false)) {
                return InstallFailed(WinFspName);
            }
            return null;
        }

        private static string InstallFailed(string component) =>
            $"Could not install a required component ({component}).";

        private static async Task<bool> EnsureWinFspAsync(Action<string>? onInstalling)
        {
            // WinFsp counts as installed only when both its DLL and its driver service are present.
            bool dllPresent = HelperLocator.FindWinFspBin() is not null;
            bool driverRegistered = HelperLocator.IsWinFspDriverRegistered();
            // When both the DLL and the service are there, nothing runs and no UAC prompt appears.
            if (dllPresent && driverRegistered) return true;

            string msi = Path.Combine(AppContext.BaseDirectory, "winfsp-x64.msi");
            // A missing bundled MSI only logs and returns true, so the app carries on rather than
            // reporting a failure.
            if (!File.Exists(msi)) {
                IxdalorLog.Warn(LogCategory, $"WinFsp {(dllPresent ? "driver service missing" : "not installed")} and no bundled MSI at {msi}; the helper may fail to start."); // no-logs-ok
                return true;
            }

            // This only chooses the log text. The same /i command runs for a repair and for a
            // fresh install.
            bool needsInstall = dllPresent && !driverRegistered;
            IxdalorLog.Info(LogCategory, needsInstall
                ? $"WinFsp DLL present but no driver service registered — repairing via {msi} (elevated)..."
                : $"WinFsp missing — installing {msi} (elevated)...");
            onInstalling?.Invoke(WinFspName);
            int? exit = await RunMsiAsync($"/i \"{msi}\" /qn /norestart").ConfigureAwait(false);
            // Null means msiexec never started or threw, for example when the UAC prompt is
            // declined and Process.Start throws.
            if (exit is null) return false;
            // 0 = installed, 1638 = already at this version, 3010 = installed but needs a reboot.
            if (exit is 0 or 1638 or 3010) {
                if (HelperLocator.IsWinFspDriverRegistered()) {
                    IxdalorLog.Info(LogCategory, $"WinFsp driver service registered (msiexec exit {exit}).");
                    return true;
                }
                // msiexec reported success yet no service is registered: force a repair of all files once, then re-check the service.
                IxdalorLog.Warn(LogCategory, $"WinFsp install returned {exit} but no driver service is registered; forcing repair (/fvomus)...");
                exit = await RunMsiAsync($"/fvomus \"{msi}\" /qn /norestart").ConfigureAwait(false);
                // The pattern "0 or 3010" binds before &&. The repair accepts 0 or 3010 but not
                // 1638, and the service must also be registered afterwards.
                if (exit is 0 or 3010 && HelperLocator.IsWinFspDriverRegistered()) {
                    IxdalorLog.Info(LogCategory, $"WinFsp driver service registered after repair (msiexec exit {exit}).");
                    return true;
                }
                // exit is null here when the repair could not start, hence the "n/a".
                IxdalorLog.Error(LogCategory, $"WinFsp driver service still missing after repair (repair exit {exit?.ToString() ?? "n/a"}); the mount will fail until WinFsp is reinstalled manually."); // no-logs-ok
                return false;
            }
            IxdalorLog.Error(LogCategory, $"WinFsp install failed (msiexec exit {exit})"); // no-logs-ok
            return false;
        }

        private static async Task<VcRuntimeStatus> EnsureVcRuntimeAsync(Action<string>? onInstalling)
        {
            if (IsVcRuntimeCurrent()) return VcRuntimeStatus.Ready;

            // The registry already advertises a new enough runtime while System32 still holds the older DLL: a restart is needed, not a reinstall.
            if (IsVcRuntimeRestartPending()) {
                IxdalorLog.Warn(LogCategory, $"VC++ runtime {RegisteredVcRuntimeVersion()} is registered but System32's msvcp140.dll is still {InstalledVcRuntimeVersion()}; waiting for a restart.");
                return VcRuntimeStatus.RestartPending;
            }

            string reason = IsVcRuntimePresent() ? $"{InstalledVcRuntimeVersion()} is older than {MinimumVcRuntime}" : "missing";
            string redist = Path.Combine(AppContext.BaseDirectory, "vc_redist.x64.exe");
            if (!File.Exists(redist)) {
                IxdalorLog.Warn(LogCategory, $"VC++ runtime {reason} and no bundled redist at {redist}; the helper may fail to start."); // no-logs-ok
                // A missing redist returns Ready, not Failed, so EnsureAllAsync still goes on to
                // WinFsp.
                return VcRuntimeStatus.Ready;
            }
            IxdalorLog.Info(LogCategory, $"VC++ runtime {reason} — installing {redist} (elevated)...");
            onInstalling?.Invoke(VcRuntimeName);
            int? exit = await RunElevatedAsync(redist, "/install /quiet /norestart").ConfigureAwait(false);
            if (exit is null) return VcRuntimeStatus.Failed;
            // 0 = installed, 1638 = a runtime at least this new is already installed, 3010 = installed but awaiting a reboot.
            if (exit is 0 or 1638 or 3010) {
                // The DLL version is read after the installer exits. After a 3010 it may still be
                // the old file.
                string installed = InstalledVcRuntimeVersion()?.ToString() ?? "missing";
                if (IsVcRuntimeCurrent()) {
                    if (exit == 3010) IxdalorLog.Warn(LogCategory, "VC++ runtime installed; a reboot is pending to finish.");
                    IxdalorLog.Info(LogCategory, $"VC++ runtime install ok (exit {exit}, msvcp140.dll {installed}).");
                    return VcRuntimeStatus.Ready;
                }
                // A 3010 exit alone counts as restart-pending, even when the registry does not yet
                // show a new enough version.
                if (exit == 3010 || IsVcRuntimeRestartPending()) {
                    IxdalorLog.Warn(LogCategory, $"VC++ runtime install exit {exit} but System32's msvcp140.dll is still {installed}; waiting for a restart.");
                    return VcRuntimeStatus.RestartPending;
                }
                // A 1638 exit with old DLLs is not a restart case. The registry already claims a
                // new runtime, so it is reported as a failure.
                string olderBundle = exit == 1638 ? "a newer runtime is registered over missing or older DLLs" : "the bundled redist may be too old";
                IxdalorLog.Error(LogCategory, $"VC++ runtime install exit {exit} but System32's msvcp140.dll is {installed}, not {MinimumVcRuntime}+; {olderBundle}."); // no-logs-ok
                return VcRuntimeStatus.Failed;
            }
            IxdalorLog.Error(LogCategory, $"VC++ runtime install failed (exit {exit})"); // no-logs-ok
            return VcRuntimeStatus.Failed;
        }

        /// <summary>
        /// A null version compares false with &gt;=. So a missing msvcp140.dll never counts as
        /// current, and all four DLLs must also exist.
        /// </summary>
        private static bool IsVcRuntimeCurrent() => IsVcRuntimePresent() && InstalledVcRuntimeVersion() >= MinimumVcRuntime;

        /// <summary>True when the registry advertises a runtime at least the minimum while System32's msvcp140.dll is still older — the state after an install that awaits a restart.</summary>
        private static bool IsVcRuntimeRestartPending() =>
            IsVcRuntimePresent() && InstalledVcRuntimeVersion() < MinimumVcRuntime && RegisteredVcRuntimeVersion() >= MinimumVcRuntime;

        /// <summary>Newest VC++ runtime version registered in the 64-bit or 32-bit registry view; null when none can be read.</summary>
        private static Version? RegisteredVcRuntimeVersion()
        {
            Version? newest = null;
            // Both views are read and the highest version wins. A read error in one view is logged
            // and the other is still tried.
            foreach (var view in new[] { Microsoft.Win32.RegistryView.Registry64, Microsoft.Win32.RegistryView.Registry32 }) {
                try {
                    using var baseKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, view);
                    using var key = baseKey.OpenSubKey(VcRuntimeRegistryKey);
                    if (key is null) continue;
                    // An explicit Installed value other than 1 means the runtime is not installed.
                    if (key.GetValue("Installed") is int installed && installed != 1) continue;
                    // All three values must be DWORDs, or this view is skipped. Example: Major 14,
                    // Minor 40, Bld 33810 gives 14.40.33810, which is ≥ 14.40.
                    if (key.GetValue("Major") is not int major || key.GetValue("Minor") is not int minor ||
                        key.GetValue("Bld") is not int bld) continue;
                    var version = new Version(major, minor, bld);
                    if (newest is null || version > newest) newest = version;
                } catch (Exception ex) { IxdalorLog.Warn(LogCategory, $"could not read {VcRuntimeRegistryKey} ({view}): {ex.Message}"); } // no-logs-ok
            }
            return newest;
        }

        private static bool IsVcRuntimePresent()
        {
            string sys = Environment.GetFolderPath(Environment.SpecialFolder.System);
            // All four DLLs must exist. Any one missing makes the runtime "missing" and triggers a
            // full install.
            return File.Exists(Path.Combine(sys, "vcruntime140.dll")) &&
                   File.Exists(Path.Combine(sys, "vcruntime140_1.dll")) &&
                   File.Exists(Path.Combine(sys, "msvcp140.dll")) &&
                   File.Exists(Path.Combine(sys, "msvcp140_atomic_wait.dll"));
        }

        private static Version? InstalledVcRuntimeVersion()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "msvcp140.dll");
            if (!File.Exists(path)) return null;
            var info = FileVersionInfo.GetVersionInfo(path);
            // Four-part file version. Example: 14.38.33135.0 is below 14.40 because minor 38 < 40.
            return new Version(info.FileMajorPart, info.FileMinorPart, info.FileBuildPart, info.FilePrivatePart);
        }

        private static Task<int?> RunMsiAsync(string arguments) => RunElevatedAsync("msiexec.exe", arguments);

        /// <summary>Runs a file elevated (a UAC prompt) and returns its exit code, or null if it could not start.</summary>
        private static async Task<int?> RunElevatedAsync(string fileName, string arguments)
        {
            try {
                var psi = new ProcessStartInfo
                {
                    FileName = fileName,
                    Arguments = arguments,
                    UseShellExecute = true,        // required for the "runas" verb (raises a UAC prompt)
                    Verb = "runas",
                    WindowStyle = ProcessWindowStyle.Hidden,
                };
                Process? process = Process.Start(psi);
                if (process is null) {
                    IxdalorLog.Error(LogCategory, $"failed to start {fileName}"); // no-logs-ok
                    return null;
                }
                // No timeout. The caller waits as long as the installer, including the UAC prompt,
                // takes.
                await process.WaitForExitAsync().ConfigureAwait(false);
                return process.ExitCode;
            }
            catch (Exception ex) {
                IxdalorLog.Error(LogCategory, $"{fileName} threw.", ex); // no-logs-ok
                return null;
            }
        }
    }
}
