namespace Ixdalor.Services;

/// <summary>
/// The environment a helper built from source needs on a developer machine: a user-installed
/// GStreamer (GSTREAMER_1_0_ROOT_MSVC_X86_64) and mediainfo on PATH, and the repo's agent.env.
/// A packaged install bundles its own runtime and needs none of it.
/// </summary>
public static class HelperDevEnvironment
{
    private static string? GStreamerRoot =>
        Environment.GetEnvironmentVariable("GSTREAMER_1_0_ROOT_MSVC_X86_64") is { Length: > 0 } root && Directory.Exists(root)
            ? root
            : null;

    /// <summary>The folders to put in front of PATH: GStreamer's bin and a mediainfo beside the helper.</summary>
    public static List<string> PathPrefixDirs(string installDir)
    {
        var dirs = new List<string>();
        if (GStreamerRoot is { } root && Directory.Exists(Path.Combine(root, "bin")))
            dirs.Add(Path.Combine(root, "bin"));
        var mediainfo = Path.Combine(installDir, "mediainfo");
        if (Directory.Exists(mediainfo))
            dirs.Add(mediainfo);
        return dirs;
    }

    /// <summary>KEY=VALUE lines of agent.env at the repo root; # comments and blank lines skipped.</summary>
    public static List<KeyValuePair<string, string>> ReadAgentEnvFile()
    {
        var entries = new List<KeyValuePair<string, string>>();
        if (HelperLocator.FindRepoRoot(AppContext.BaseDirectory) is not { } repo) return entries;
        var file = Path.Combine(repo, "agent.env");
        if (!File.Exists(file)) return entries;
        foreach (var raw in File.ReadAllLines(file))
        {
            var line = raw.Trim();
            int eq = line.IndexOf('=');
            if (line.Length == 0 || line.StartsWith('#') || eq <= 0) continue;
            entries.Add(new(line[..eq].Trim(), line[(eq + 1)..].Trim().Trim('"')));
        }
        return entries;
    }

    /// <summary>Plugin discovery for the user-installed GStreamer; empty without one.</summary>
    public static List<KeyValuePair<string, string>> MonolithGStreamerEnv()
    {
        if (GStreamerRoot is not { } root) return [];
        var plugins = Path.Combine(root, "lib", "gstreamer-1.0");
        return
        [
            new("GST_PLUGIN_SYSTEM_PATH_1_0", plugins),
            new("GST_PLUGIN_PATH_1_0", plugins),
        ];
    }

    /// <summary>The dev GStreamer env for an in-process player, unless <paramref name="baseDir"/> bundles GStreamer.</summary>
    public static List<KeyValuePair<string, string>> DevNativeEnv(string baseDir) =>
        Directory.Exists(Path.Combine(baseDir, "gstreamer")) ? [] : MonolithGStreamerEnv();
}
