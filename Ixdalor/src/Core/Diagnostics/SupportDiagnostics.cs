using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Ixdalor.Core.Logging;
using Ixdalor.Services;

namespace Ixdalor.Core.Diagnostics;

/// <summary>
/// Support diagnostics: open the logs folder and copy a diagnostics snapshot, so there is
/// something concrete to send.
/// </summary>
public static class SupportDiagnostics
{
    private const string LogCategory = "SupportDiagnostics";

    /// <summary>Open the logs folder in Explorer via the shell.</summary>
    public static void OpenLogsFolder()
    {
        // Creating the folder first lets the shell open it even before any log has been written.
        Directory.CreateDirectory(IxdalorLog.LogDirectory);
        // UseShellExecute is required for a folder path; without it, Process.Start treats the path
        // as an executable.
        Process.Start(new ProcessStartInfo
        {
            FileName = IxdalorLog.LogDirectory,
            UseShellExecute = true,
        });
    }

    public static bool TryCopySnapshot(HelperManager? helper) =>
        ClipboardText.TryCopy(Snapshot(helper), LogCategory, "diagnostics");

    /// <summary>
    /// The text a support thread wants pasted: app version, build, environment, identifier, and
    /// the helper's mode/phase. <paramref name="helper"/> is the owned manager.
    /// </summary>
    public static string Snapshot(HelperManager? helper)
    {
        var sb = new StringBuilder();
        sb.AppendLine($"Ixdalor {AppVersionGate.Current} ({BuildConfig.Env})");
        sb.AppendLine($"Identifier: {HelperIdentifier.Identifier}");
        sb.AppendLine($"OS: {RuntimeInformation.OSDescription}");
        sb.AppendLine($"Time: {DateTimeOffset.Now:yyyy-MM-dd HH:mm:ss zzz}");
        if (helper is null)
        {
            sb.AppendLine("Helper: not started");
        }
        else
        {
            sb.AppendLine($"Helper mode: {helper.Mode}{(helper.IsDevelopment ? " (development)" : "")}");
            sb.AppendLine($"Helper phase: {helper.Phase} — {helper.StatusMessage}");
            var failure = helper.FailureReason;
            // Printed only when the failure text adds something beyond the status line already
            // shown.
            if (failure is { Length: > 0 } && failure != helper.StatusMessage)
            {
                sb.AppendLine($"Failure: {failure}");
            }
            if (helper.IsRetrying)
            {
                sb.AppendLine("Auto-retry: active");
            }
        }
        sb.AppendLine($"Logs: {IxdalorLog.LogDirectory}");
        return sb.ToString();
    }
}
