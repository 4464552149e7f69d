using Microsoft.Win32;

namespace Ixdalor.Services;

/// <summary>
/// The names this install goes by: the helper's pipe, its Windows service, the app name used for
/// install folders and registry keys, and the environment the build selects.
/// A non-production environment suffixes every name, so a dev and a prod install on one machine
/// never share a pipe, a service or a preferences key.
/// </summary>
public static class HelperIdentifier
{
    /// <summary>Registry value (under <see cref="PreferencesKeyPath"/>) that turns debug logging on.</summary>
    private const string DebugLoggingValueName = "DebugLogging";

    /// <summary>
    /// The baked <see cref="BuildConfig.Env"/>; production is null, so callers treat null and "prod"
    /// alike.
    /// </summary>
    public static string? ResolveEnv() => BuildConfig.Env is "prod" ? null : BuildConfig.Env;

    /// <summary>"" in production, otherwise "-{env}".</summary>
    private static string Suffix => ResolveEnv() is { } env ? "-" + env : "";

    /// <summary>Per-user data folder name under LocalAppData (logs, keys).</summary>
    public static string Identifier { get; } = "Ixdalor" + Suffix;

    /// <summary>The app name: install folder, helper runtime folder and preferences key.</summary>
    public static string AppName { get; } = "Ixdalor" + Suffix;

    /// <summary>
    /// The helper's named pipe. Also the single-instance key, so one app runs per pipe.
    /// </summary>
    public static string PipeName { get; } = "ixdalor-agent" + Suffix;

    /// <summary>The helper's Windows service name (Background mode).</summary>
    public static string ServiceName { get; } = "IxdalorAgent" + Suffix;

    /// <summary>HKCU key of the app's own preferences (RunInBackground, DebugLogging, device ids).</summary>
    public static string PreferencesKeyPath { get; } = @"Software\Ixdalor\" + AppName;

    /// <summary>
    /// A plaintext connection to the helper, for a helper run by hand without its certificates:
    /// IXDALOR_DISABLE_TLS=1.
    /// </summary>
    public static bool DisableTls =>
        Environment.GetEnvironmentVariable("IXDALOR_DISABLE_TLS") is "1" or "true";

    /// <summary>The IXDALOR_LOG the helper should run with: debug while debug logging is on.</summary>
    public static string DesiredIxdalorLog => ReadDebugLoggingEnabled() ? "debug" : "info";

    /// <summary>
    /// Debug logging is on when the DebugLogging preference is 1. An unreadable registry counts as
    /// off.
    /// </summary>
    public static bool ReadDebugLoggingEnabled()
    {
        try
        {
            using var key = Registry.CurrentUser.OpenSubKey(PreferencesKeyPath);
            return key?.GetValue(DebugLoggingValueName) is int value && value == 1;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
