using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Ixdalor.Core.Logging;

namespace Ixdalor.Services;

/// <summary>
/// Extracts the bundled helper payload into a version-scoped runtime directory under
/// <c>%LocalAppData%</c>. A new extract happens only when the bundled executable's
/// signature (size + mtime) differs from the one recorded by the last extract, and
/// runtime directories of other versions are pruned afterwards.
/// </summary>
public static class HelperRuntime
{
    private const string LogCategory = "HelperRuntime";

    /// <summary>
    /// Marker written after a complete extract, holding the bundled exe's size+mtime
    /// signature, so a broken or outdated runtime copy is recreated in place.
    /// </summary>
    private const string ReadyMarker = ".helper-ready";

    /// <summary>
    /// Parent of the version-scoped runtime copies:
    /// <c>%LocalAppData%\Ixdalor\HelperRuntime\&lt;app name&gt;</c>.
    /// </summary>
    private static readonly string RuntimeRoot = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "Ixdalor", "HelperRuntime", HelperIdentifier.AppName);

    /// <summary>The live helper directory for the current app version.</summary>
    public static string RuntimeDir { get; } = Path.Combine(RuntimeRoot, ResolveVersion());

    /// <summary>The helper payload shipped next to the app executable.</summary>
    public static string BundledPayloadDir { get; } =
        Path.Combine(AppContext.BaseDirectory, "Helper");

    /// <summary>True when the bundled payload contains the helper executable.</summary>
    public static bool IsBundlePresent =>
        File.Exists(Path.Combine(BundledPayloadDir, "ixdalor-helper.exe"));

    /// <summary>
    /// Makes sure <see cref="RuntimeDir"/> holds a current copy of the bundled payload.
    /// Returns false when there is no payload or the copy failed.
    /// </summary>
    public static async Task<bool> EnsureExtractedAsync()
    {
        try
        {
            string bundledExe = Path.Combine(BundledPayloadDir, "ixdalor-helper.exe");
            if (!File.Exists(bundledExe))
            {
                IxdalorLog.Error(LogCategory,
                    $"No bundled payload under {BundledPayloadDir}; nothing to extract.");
                return false;
            }

            // The signature is length and last-write ticks, e.g. "1048576:638400000000000000"; a
            // rebuilt exe with the same size but a new mtime still forces a re-extract.
            string signature = Signature(bundledExe);
            string marker = Path.Combine(RuntimeDir, ReadyMarker);
            // A missing or unreadable marker yields null, which never equals a signature, so a
            // half-finished extract is redone.
            bool current = File.Exists(marker) &&
                string.Equals(await ReadSignatureAsync(marker), signature, StringComparison.Ordinal);
            if (current)
            {
                IxdalorLog.Info(LogCategory,
                    $"helper runtime current at {RuntimeDir} (sig {signature}); skipping extract");
                return true;
            }

            IxdalorLog.Info(LogCategory,
                $"extracting bundled helper {BundledPayloadDir} -> {RuntimeDir} (sig {signature})");
            await Task.Run(() =>
            {
                // The old copy is wiped first, so files dropped from the new payload do not linger
                // in the runtime directory.
                if (Directory.Exists(RuntimeDir))
                    Directory.Delete(RuntimeDir, recursive: true);
                CopyDirectory(BundledPayloadDir, RuntimeDir);
                // The marker is written only after every file is copied; if the copy throws, no
                // marker exists and the next call starts over.
                File.WriteAllText(marker, signature);
                // Pruning runs only after a fresh extract, not on the fast path, so stale versions
                // stay until the bundle changes.
                PruneOtherVersions();
            });
            IxdalorLog.Info(LogCategory, $"helper runtime ready at {RuntimeDir}");
            return true;
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(LogCategory, "Extracting bundled helper failed.", ex);
            return false;
        }
    }

    private static string Signature(string exePath)
    {
        var info = new FileInfo(exePath);
        // The marker holds this same text, so both sides must use the same format and ordinal
        // comparison.
        return $"{info.Length}:{info.LastWriteTimeUtc.Ticks}";
    }

    private static async Task<string?> ReadSignatureAsync(string markerPath)
    {
        try
        {
            // Trim drops any trailing newline so a hand-edited marker still matches.
            return (await File.ReadAllTextAsync(markerPath)).Trim();
        }
        catch
        {
            return null;
        }
    }

    private static void CopyDirectory(string source, string dest)
    {
        Directory.CreateDirectory(dest);
        // Directories are created first so empty subfolders of the payload are reproduced too.
        foreach (var dir in Directory.EnumerateDirectories(source, "*", SearchOption.AllDirectories))
        {
            Directory.CreateDirectory(Path.Combine(dest, Path.GetRelativePath(source, dir)));
        }
        foreach (var file in Directory.EnumerateFiles(source, "*", SearchOption.AllDirectories))
        {
            var target = Path.Combine(dest, Path.GetRelativePath(source, file));
            File.Copy(file, target, overwrite: true);
        }
    }

    /// <summary>Removes runtime copies left behind by other app versions.</summary>
    private static void PruneOtherVersions()
    {
        try
        {
            if (!Directory.Exists(RuntimeRoot)) return;

            string keep = Path.GetFullPath(RuntimeDir);
            foreach (var dir in Directory.EnumerateDirectories(RuntimeRoot))
            {
                // Full paths are compared case-insensitively, so the current version's directory
                // is never deleted whatever its casing.
                if (string.Equals(Path.GetFullPath(dir), keep, StringComparison.OrdinalIgnoreCase))
                    continue;

                try
                {
                    Directory.Delete(dir, recursive: true);
                    IxdalorLog.Info(LogCategory, $"pruned old helper runtime {dir}");
                }
                catch (Exception ex)
                {
                    // One locked directory, for example a helper still running from an older
                    // version, does not stop the others from being pruned.
                    IxdalorLog.Warn(LogCategory, $"could not prune {dir}: {ex.Message}");
                }
            }
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"prune scan failed: {ex.Message}");
        }
    }

    /// <summary>
    /// The package version when running packaged, otherwise the assembly version.
    /// </summary>
    private static string ResolveVersion()
    {
        try
        {
            // Package.Current throws when the app runs unpackaged, which sends control to the
            // assembly-version fallback.
            var version = Windows.ApplicationModel.Package.Current.Id.Version;
            return $"{version.Major}.{version.Minor}.{version.Build}.{version.Revision}";
        }
        catch
        {
            return Assembly.GetExecutingAssembly().GetName().Version?.ToString() ?? "0.0.0.0";
        }
    }
}
