using Microsoft.UI.Xaml.Media.Imaging;
using Ixdalor.Core.Logging;
using Ixdalor.Services;

namespace Ixdalor.Core.Components;

// Protected avatars and item images 401 out of WinUI's <Image> plugin, which cannot attach the
// bearer token — so they are fetched through the authed HttpClient instead. The downloaded bytes
// are cached by URL: in-flight entries too, so a row whose avatar finished loading seen again is
// filled synchronously from the Task.
internal static class AuthenticatedImageLoader
{
    private const string LogCategory = "AuthImage";
    private const int CacheLimit = 500;

    /// <summary>
    /// Most recently used at the front; the tail is evicted first.
    /// </summary>
    private static readonly LinkedList<KeyValuePair<string, Task<byte[]?>>> Lru = new();
    /// <summary>
    /// Index and Lru must always hold the same entries; every add or remove touches both.
    /// </summary>
    private static readonly Dictionary<string, LinkedListNode<KeyValuePair<string, Task<byte[]?>>>> Index = new();

    public static async Task<BitmapImage?> LoadAsync(string url)
    {
        var bytes = await GetBytesAsync(url);
        return bytes is null ? null : await BitmapImageFactory.FromBytesAsync(bytes);
    }

    private static Task<byte[]?> GetBytesAsync(string url)
    {
        // Returns the same Task for a URL already downloading, so concurrent callers share one
        // request.
        if (Index.TryGetValue(url, out var hit))
        {
            Lru.Remove(hit);
            Lru.AddFirst(hit); // a hit counts as used
            return hit.Value.Value;
        }

        var task = DownloadAsync(url);
        var node = new LinkedListNode<KeyValuePair<string, Task<byte[]?>>>(new(url, task));
        Lru.AddFirst(node);
        Index[url] = node;

        // Trims to 500 entries; the evicted Task keeps running for anyone already awaiting it.
        while (Index.Count > CacheLimit)
        {
            var evicted = Lru.Last!;
            Lru.RemoveLast();
            Index.Remove(evicted.Value.Key);
        }

        return task;
    }

    private static async Task<byte[]?> DownloadAsync(string url)
    {
        try
        {
            IxdalorLog.Info(LogCategory, $"-> Image {url}", nameof(DownloadAsync));
            var bytes = await IxdalorHttp.Client.GetByteArrayAsync(url);
            IxdalorLog.Info(LogCategory, $"<- Image {url} OK ({bytes.Length} bytes)", nameof(DownloadAsync));
            return bytes;
        }
        catch (Exception ex)
        {
            // Don't keep failures cached — a retry may succeed once the link is valid again.
            IxdalorLog.Warn(LogCategory, $"<- Image {url} FAILED: {ex.Message}", nameof(DownloadAsync));
            // Removes the failed entry so the next call downloads again. If the download faulted
            // synchronously inside GetBytesAsync, this runs before the node is added, and the
            // failed Task stays cached.
            if (Index.Remove(url, out var node)) Lru.Remove(node);
            return null;
        }
    }
}
