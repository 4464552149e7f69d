using System;
using System.IO;
using Ixdalor.Core.Logging;

namespace Ixdalor.Services.Player;

/// <summary>
/// Scrubs the process's GStreamer plugin environment for the player so that only the bundled
/// plugins are discovered: the plugin path variables and the registry location are cleared and
/// the registry is disabled. Then, when the bundle's <c>lib/</c> directory exists, it becomes
/// <c>R3DSDK_LIBRARY_PATH</c>, and when it holds the Blackmagic RAW library it also becomes
/// <c>BLACKMAGIC_LIBRARY_PATH</c>.
/// </summary>
/// <remarks>
/// Done in-process, before the first player API call, so the engine sees the cleaned
/// environment.
/// </remarks>
internal static class PlayerEnvironment
{
    private const string LogCategory = "PlayerEnvironment";
    private static bool _applied;
    /// <summary>Idempotent.</summary>
    internal static void EnsureApplied()
    {
        // The flag is set before any variable is written, so a call that throws partway through is
        // not run again.
        if (_applied) return;
        _applied = true;

        // An empty value removes the variable from this process, so inherited system or user
        // plugin paths can no longer add plugins to discovery.
        foreach (var name in new[] { "GST_PLUGIN_SYSTEM_PATH_1_0", "GST_PLUGIN_SYSTEM_PATH",
                                     "GST_PLUGIN_PATH_1_0", "GST_PLUGIN_PATH" })
            Environment.SetEnvironmentVariable(name, string.Empty);
        Environment.SetEnvironmentVariable("GST_REGISTRY", string.Empty);
        // With no registry cache, plugins are scanned from the allowed locations on each start
        // instead of being loaded from a cache that may list other plugins.
        Environment.SetEnvironmentVariable("GST_REGISTRY_DISABLE", "Yes");

        var libDir = Path.Combine(AppContext.BaseDirectory, "lib");
        if (Directory.Exists(libDir))
            Environment.SetEnvironmentVariable("R3DSDK_LIBRARY_PATH", libDir);
        // This is checked apart from the R3D path. When lib/ is missing, the file check is false
        // too, so neither variable is set.
        if (File.Exists(Path.Combine(libDir, "BlackmagicRawAPI.dll")))
            Environment.SetEnvironmentVariable("BLACKMAGIC_LIBRARY_PATH", libDir);

        // The dev overrides (HelperDevEnvironment): a value that is already set wins.
        foreach (var (name, value) in HelperDevEnvironment.DevNativeEnv(AppContext.BaseDirectory))
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(name)))
                Environment.SetEnvironmentVariable(name, value);

        IxdalorLog.Info(LogCategory, "Applied in-process GStreamer/BRAW/R3D env (monolith-only plugin discovery).", "EnsureApplied");
    }
}
