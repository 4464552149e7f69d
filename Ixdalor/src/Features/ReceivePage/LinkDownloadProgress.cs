using Ixdalor.Features.UploadPage;

namespace Ixdalor.Features.ReceivePage;

/// <summary>
/// The bytes of one link download, summed over its entries. The listing the run starts from
/// gives the first total; once the job's entries are known (<see cref="Expect"/>) their sizes
/// take over, and each stream's reports (<see cref="Record"/>) and ends (<see cref="Finish"/>)
/// move the received count. The concurrent streams write from their own threads, so every
/// read and write holds the one lock.
/// </summary>
public sealed class LinkDownloadProgress
{
    private readonly object _lock = new();
    private readonly Dictionary<Guid, long?> _sizes = new();
    private readonly Dictionary<Guid, long> _received = new();
    private long? _listedTotal;

    /// <param name="items">The listing the download asks for; an empty listing has no total.</param>
    public LinkDownloadProgress(IReadOnlyList<ReceivedLinkItem> items)
        : this(items.Count == 0 ? null : items.Sum(item => item.Size))
    {
    }

    private LinkDownloadProgress(long? listedTotal) => _listedTotal = listedTotal;

    /// <summary>How many entries the job unpacked the download into; null until they are known.</summary>
    public int? ExpectedEntries { get; private set; }

    public long BytesReceived
    {
        get { lock (_lock) { return _received.Values.Sum(); } }
    }

    /// <summary>
    /// The entries' sizes summed once every one is known; until then (or while one stays
    /// unknown) the listing's total.
    /// </summary>
    public long? BytesTotal
    {
        get
        {
            lock (_lock)
            {
                return _sizes.Count > 0 && _sizes.Values.All(size => size is not null)
                    ? _sizes.Values.Sum()
                    : _listedTotal;
            }
        }
    }

    /// <summary>Between 0 and 1 while a positive total is known, else null.</summary>
    public double? Fraction => BytesTotal is > 0 and var total
        ? Math.Min(1.0, (double)BytesReceived / total)
        : null;

    /// <summary>The job's entries and their sizes, registered before any stream starts.</summary>
    public void Expect(List<(Guid Id, long? FileSize)> entries)
    {
        lock (_lock)
        {
            foreach (var (id, size) in entries)
            {
                _sizes[id] = size;
                _received.TryAdd(id, 0);
            }
            ExpectedEntries = _sizes.Count;
        }
    }

    /// <summary>A stream's running count; its total stands in for a size the job didn't give.</summary>
    public void Record(Guid id, long received, long total)
    {
        lock (_lock)
        {
            _received[id] = Math.Max(0, received);
            if (total > 0 && _sizes.GetValueOrDefault(id) is null)
            {
                _sizes[id] = total;
            }
        }
    }

    /// <summary>
    /// An entry that landed counts whole: its size on disk when that could be read, else the
    /// size it was expected to have, else what its stream reported.
    /// </summary>
    public void Finish(Guid id, long? size)
    {
        lock (_lock)
        {
            long landed = size ?? _sizes.GetValueOrDefault(id) ?? _received.GetValueOrDefault(id);
            _sizes[id] = landed;
            _received[id] = landed;
        }
    }

    /// <summary>
    /// A fresh listing of just these entries, for the retry that downloads them: its total is
    /// theirs, unknown when one of their sizes is.
    /// </summary>
    public LinkDownloadProgress Listing(List<Guid> ids)
    {
        lock (_lock)
        {
            var sizes = ids.Select(id => _sizes.GetValueOrDefault(id)).ToList();
            return new LinkDownloadProgress(sizes.All(size => size is not null) ? sizes.Sum() : null);
        }
    }

    /// <summary>The headline while a run is under way, e.g. "Copying 3 items…".</summary>
    public static string Headline(int itemCount) => "Copying " + LinkDownload.ItemCount(itemCount) + "…";

    /// <summary>
    /// What a copying run shows under its headline: "12.0 MB of 24.0 MB · 3 MB/s" with a known
    /// total, else the amount copied (behind the percent when a fraction is known); the speed is
    /// left off while no rate is known.
    /// </summary>
    public static string StatusLine(long received, long? total, double? fraction, double? bytesPerSecond)
    {
        string bytes = total is > 0
            ? LinkDownload.Size(received) + " of " + LinkDownload.Size(total.Value)
            : fraction is { } f
                ? $"{(int)Math.Floor(f * 100)}% · {LinkDownload.Size(received)} copied"
                : LinkDownload.Size(received) + " copied";
        return bytesPerSecond is > 0 and var rate ? bytes + " · " + UploadByteCount.Rate(rate) : bytes;
    }

    /// <summary>The time left, read the way a person says it: "40 s left", "3 min left", "1 h 5 min left".</summary>
    public static string Remaining(int seconds)
    {
        seconds = Math.Max(0, seconds);
        if (seconds < 60)
        {
            return $"{seconds} s left";
        }

        int minutes = (seconds + 59) / 60;
        return minutes < 60 ? $"{minutes} min left" : $"{minutes / 60} h {minutes % 60} min left";
    }
}
