using System.Diagnostics;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Metrics;
using Ixdalor.Services;

namespace Ixdalor.Core.Components;

// Thumbnails the local helper renders for an SRI, cached by SRI and width like the authenticated
// image loader's bytes: in-flight requests are shared, and a failed or empty answer is not kept,
// so the next row that asks tries again.
internal sealed class ThumbnailService
{
    private const string LogCategory = "Thumbnails";
    private const int CacheLimit = 500;

    public static ThumbnailService Shared { get; } = new();

    private readonly Dictionary<(string Sri, uint Width), Task<byte[]?>> _cache = new();
    private readonly Queue<(string Sri, uint Width)> _order = new();

    public Task<byte[]?> GetBytesAsync(string sri, uint width, HelperClient client)
    {
        var key = (sri, width);
        lock (_cache)
        {
            if (_cache.TryGetValue(key, out var hit))
            {
                Metric.Counter("langohr.thumbnail.cache_hit");
                return hit;
            }
            var task = FetchAsync(key, client);
            _cache[key] = task;
            _order.Enqueue(key);
            while (_cache.Count > CacheLimit && _order.TryDequeue(out var oldest))
                _cache.Remove(oldest);
            return task;
        }
    }

    private async Task<byte[]?> FetchAsync((string Sri, uint Width) key, HelperClient client)
    {
        // Runs after GetBytesAsync has cached the task, so a failure always finds it to remove.
        await Task.Yield();
        try
        {
            long started = Stopwatch.GetTimestamp();
            var bytes = await client.GetThumbnailAsync(key.Sri, key.Width).ConfigureAwait(false);
            Metric.Histogram("langohr.thumbnail.fetch_ms", Stopwatch.GetElapsedTime(started).TotalMilliseconds);
            if (bytes.Length > 0)
                return bytes;
        }
        catch (Exception ex)
        {
            Metric.Counter("langohr.thumbnail.fetch_failed");
            IxdalorLog.Debug(LogCategory, $"thumbnail failed: {ex.Message}");
        }
        lock (_cache)
            _cache.Remove(key);
        return null;
    }
}
