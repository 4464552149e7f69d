using System.Reflection;
using Velopack.Locators;

namespace Ixdalor.Services;

/// <summary>
/// This app's version, and the check of it against the minimum version the helper requires.
/// </summary>
public static class AppVersionGate
{
    /// <summary>
    /// The installed version Velopack reports, as Settings shows it; otherwise the assembly's
    /// informational version without build metadata, e.g. "1.4.2".
    /// </summary>
    public static string? Current { get; } = ReadCurrent();

    private static string? ReadCurrent()
    {
        if (VelopackLocator.IsCurrentSet && VelopackLocator.Current?.CurrentlyInstalledVersion?.ToString() is { } installed)
            return installed;
        var assembly = typeof(AppVersionGate).Assembly;
        var informational = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
        return informational?.Split('+')[0] ?? assembly.GetName().Version?.ToString();
    }

    /// <summary>
    /// True when <see cref="Current"/> is below <paramref name="minimum"/>. A version that can't be
    /// parsed on either side never blocks the app.
    /// </summary>
    public static bool IsBelow(string minimum) =>
        TryParse(Current, out var current) && TryParse(minimum, out var required) && current < required;

    private static bool TryParse(string? text, out Version version)
    {
        version = new Version();
        if (string.IsNullOrWhiteSpace(text)) return false;
        // Pre-release tags ("1.4.0-beta.2") compare by their numeric part.
        return Version.TryParse(text.Trim().TrimStart('v').Split('-', '+')[0], out version!);
    }
}
