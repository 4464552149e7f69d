using System.Reflection;

namespace Ixdalor.Services;

/// <summary>
/// The values baked into the build. Each is an MSBuild property of Ixdalor.csproj (IxdalorEnv,
/// IxdalorApiUrl, …) carried into the assembly as an <see cref="AssemblyMetadataAttribute"/>;
/// a release build passes its own (e.g. <c>-p:IxdalorApiUrl=…</c>). An empty property reads as
/// null, so callers see "not baked".
/// </summary>
public static class BuildConfig
{
    private static readonly Dictionary<string, string?> Values = typeof(BuildConfig).Assembly
        .GetCustomAttributes<AssemblyMetadataAttribute>()
        .GroupBy(a => a.Key)
        .ToDictionary(g => g.Key, g => g.Last().Value);

    private static string? Read(string name) =>
        Values.TryGetValue(name, out var value) && !string.IsNullOrWhiteSpace(value) ? value : null;

    /// <summary>"prod", "dev", "local", …; "local" when the build names none.</summary>
    public static string Env { get; } = Read("IxdalorEnv") ?? "local";

    /// <summary>A development build: shows the dev pill.</summary>
    public static bool IsDev => Env is "dev" or "local";

    public static string? ApiUrl { get; } = Read("IxdalorApiUrl")?.TrimEnd('/');

    /// <summary>Semicolon- or comma-separated in the property.</summary>
    public static IReadOnlyList<string> IrohRelayUrls { get; } =
        (Read("IxdalorIrohRelayUrls") ?? "").Split([';', ','], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

    /// <summary>The discovery services document (JSON); empty when none is baked.</summary>
    public static string DiscoveryServices { get; } = Read("IxdalorDiscoveryServices") ?? "";

    public static string? UpdateChannel { get; } = Read("IxdalorUpdateChannel");

    public static string? UpdateFeedUrl { get; } = Read("IxdalorUpdateFeedUrl");

    public static string? Dash0IngestKey { get; } = Read("IxdalorDash0IngestKey");
}
