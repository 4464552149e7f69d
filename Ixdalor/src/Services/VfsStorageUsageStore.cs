using CommunityToolkit.Mvvm.ComponentModel;
using Entity.Agent.V1;

namespace Ixdalor.Services;

/// <summary>What Ixdalor is keeping on this PC (read-only).</summary>
public sealed partial class VfsStorageUsageStore : ObservableObject
{
    [ObservableProperty]
    public partial ulong PlaybackCacheBytes { get; private set; }

    [ObservableProperty]
    public partial ulong PinnedBytes { get; private set; }

    [ObservableProperty]
    public partial ulong ProxyBytes { get; private set; }

    [ObservableProperty]
    public partial string CachePath { get; private set; } = string.Empty;

    /// <summary>False until a size arrives, so the panel never shows a reassuring "nothing yet" over a failed read on a cache that is in fact full.</summary>
    [ObservableProperty]
    public partial bool HasLoaded { get; private set; }

    /// <summary>What the panel adds up and compares against free space.</summary>
    public ulong IxdalorTotalBytes => PlaybackCacheBytes + PinnedBytes + ProxyBytes;

    /// <summary>
    /// Every field is overwritten from each health response, and HasLoaded is set last, after the
    /// sizes and path are in place.
    /// </summary>
    public void Apply(HealthResponse health)
    {
        PlaybackCacheBytes = health.VfsCurrentCacheSize;
        PinnedBytes = health.VfsPinnedSize;
        ProxyBytes = health.VfsProxySize;
        OnPropertyChanged(nameof(IxdalorTotalBytes));
        CachePath = health.VfsCachePath;
        HasLoaded = true;
    }
}
