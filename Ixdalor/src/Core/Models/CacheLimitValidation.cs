namespace Ixdalor.Core.Models;

/// <summary>
/// The cache-size gauge's judgement of a drafted cache limit against the cache's volume: a whole
/// number of gigabytes, at least <see cref="MinimumGigabytes"/>, and no more than the volume holds
/// when its size is known.
/// </summary>
public sealed record CacheLimitValidation(string Draft, string? VolumeName, double? VolumeFreeGigabytes, double? VolumeTotalGigabytes)
{
    public const int MinimumGigabytes = 5;

    /// <summary>The limit the draft may be committed as, or null when the gauge rejects it.</summary>
    public int? CommittableGigabytes =>
        int.TryParse(Draft.Trim(), out var gigabytes) && gigabytes >= MinimumGigabytes &&
        (VolumeTotalGigabytes is not { } total || gigabytes <= total)
            ? gigabytes
            : null;
}
