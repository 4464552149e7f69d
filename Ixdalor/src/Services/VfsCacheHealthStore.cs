/*
 * Holds the most recent cache health snapshot and turns it into display-ready values: location,
 * state, flags, captions, sentences and volume figures. Apply swaps in a new snapshot through the
 * generated Current setter, which also raises change notifications for every derived property
 * listed on it, so bound views refresh together. Before the first Apply, Current is null and the
 * values fall back to Healthy, Unspecified and empty text. A log line is written when the state
 * differs from the previous snapshot.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Entity.Agent.V1;
using Ixdalor.Core.Logging;

namespace Ixdalor.Services;

public sealed partial class VfsCacheHealthStore : ObservableObject 
{
    private const string LogCategory = "VfsCacheHealthStore";

    /// <summary>
    /// Every computed property that reads Current must be listed here, or bindings to it will not
    /// refresh when a new snapshot is applied.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ConfiguredLocation))]
    [NotifyPropertyChangedFor(nameof(ActiveLocation))]
    [NotifyPropertyChangedFor(nameof(State))]
    [NotifyPropertyChangedFor(nameof(IsDegraded))]
    [NotifyPropertyChangedFor(nameof(CanRetry))]
    [NotifyPropertyChangedFor(nameof(Reason))]
    [NotifyPropertyChangedFor(nameof(Summary))]
    [NotifyPropertyChangedFor(nameof(ActiveLocationCaption))]
    [NotifyPropertyChangedFor(nameof(NeedsAttention))]
    [NotifyPropertyChangedFor(nameof(IsSubstituted))]
    [NotifyPropertyChangedFor(nameof(VolumeName))]
    [NotifyPropertyChangedFor(nameof(VolumeFreeBytes))]
    [NotifyPropertyChangedFor(nameof(VolumeTotalBytes))]
    [NotifyPropertyChangedFor(nameof(HasVolumeFigures))]
    public partial VfsCacheHealth? Current { get; private set; }

    public string ConfiguredLocation => Current?.ConfiguredLocation ?? string.Empty;
    public string ActiveLocation => Current?.ActiveLocation ?? string.Empty;
    /// <summary>
    /// A null snapshot counts as Healthy, so nothing appears degraded before the first report
    /// arrives.
    /// </summary>
    public VfsCacheHealthState State => Current?.State ?? VfsCacheHealthState.Healthy;
    public bool IsDegraded => State is VfsCacheHealthState.Degraded or VfsCacheHealthState.Disabled;
    public bool CanRetry => State is VfsCacheHealthState.Degraded or VfsCacheHealthState.Disabled;
    public bool NeedsAttention => State == VfsCacheHealthState.Disabled;
    /// <summary>
    /// An empty ActiveLocation means nothing is being cached, so that case is not counted as
    /// substituted even when degraded.
    /// </summary>
    public bool IsSubstituted => IsDegraded && ActiveLocation.Length > 0 && ActiveLocation != ConfiguredLocation;
    private VfsVolumeSpace? Volume => Current?.Volume;
    public ulong? VolumeFreeBytes
    {
        get
        {
            var v = Volume;
            // Null unless the snapshot flags the figure as present, so a reported zero is kept
            // apart from an unreported value; the same rule holds for the total below.
            return v is not null && v.HasFreeBytes ? v.FreeBytes : null;
        }
    }
    public ulong? VolumeTotalBytes
    {
        get
        {
            var v = Volume;
            return v is not null && v.HasTotalBytes ? v.TotalBytes : null;
        }
    }
    /// <summary>Both volume figures were reported, so free-of-total can be shown.</summary>
    public bool HasVolumeFigures => VolumeFreeBytes is not null && VolumeTotalBytes is not null;
    public string VolumeName
    {
        get
        {
            var name = Volume?.Name ?? string.Empty;
            if (name.Length > 0) return name;

            // Falls back to the last path segment of the configured location: "D:\Cache\Ixdalor"
            // gives "Ixdalor", "D:\" gives "D:", and an empty path gives "This computer".
            var parts = ConfiguredLocation.Split(['\\', '/'], StringSplitOptions.RemoveEmptyEntries);
            return parts.Length == 0 ? "This computer" : parts[^1];
        }
    }

    /// <summary>
    /// Healthy state yields an empty caption; when degraded, an empty ActiveLocation means no cache
    /// is in use at all.
    /// </summary>
    public string ActiveLocationCaption
        => IsDegraded
            ? string.IsNullOrEmpty(ActiveLocation)
                ? "Not caching right now"
                : $"Currently caching in {ActiveLocation}"
            : string.Empty;

    /// <summary>
    /// ReasonPhrase is a complete sentence ending in a period, so it is placed in the middle of
    /// both messages; any other state gives empty text.
    /// </summary>
    public string Summary => State switch
    {
        VfsCacheHealthState.Degraded => $"{ReasonPhrase} Ixdalor is caching in the default location for now, and will go back to your chosen one when it's available.",
        VfsCacheHealthState.Disabled => $"Caching is off: {ReasonPhrase} Files are still available, but reads won't be cached.",
        _ => string.Empty,
    };

    public VfsCacheHealthReason Reason => Current?.Reason ?? VfsCacheHealthReason.Unspecified;

    private string ReasonPhrase => Reason switch
    {
        VfsCacheHealthReason.LocationMissing => "Your cache location isn't there — the drive may be disconnected.",
        VfsCacheHealthReason.LocationUnreachable => "Your cache location didn't respond.",
        VfsCacheHealthReason.LocationUnwritable => "Your cache location can't be written to.",
        VfsCacheHealthReason.LocationNotADirectory => "Your cache location isn't a folder.",
        VfsCacheHealthReason.OutOfSpace => "Your cache location is out of space.",
        VfsCacheHealthReason.StoreUnusable => "The cache couldn't be opened.",
        _ => "Your cache location can't be used.",
    };

    public void Apply(VfsCacheHealth health)
    {
        // previous is null before the first snapshot, so the first Apply always logs, even for a
        // Healthy state.
        var previous = Current?.State;
        Current = health;
        if (previous != health.State)
            IxdalorLog.Info(LogCategory, $"vfs cache health: {previous} -> {health.State} reason={health.Reason}");
    }
}
