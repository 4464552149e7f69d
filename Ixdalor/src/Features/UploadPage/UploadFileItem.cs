using System;
using System.Threading;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Ixdalor.Features.UploadPage;

/// <summary>
/// One file inside a batch, upload-facing siblings included. `Path` is where it was
/// picked from, `UploadFilename` is what it goes up as; they differ per the sibling
/// naming rules.
/// </summary>
public sealed partial class UploadFileItem : ObservableObject
{
    /// <summary>
    /// A fresh identifier per instance, so two picks of the same path still make two distinct rows.
    /// </summary>
    public string Id { get; } = Guid.NewGuid().ToString();
    public required string Path { get; init; }
    public required string UploadFilename { get; init; }
    public required long Size { get; init; }
    public UploadFolderRef Folder { get; init; }

    [ObservableProperty]
    private UploadRowState _status;

    /// <summary>
    /// The latest cumulative progress the SDK reported, stored with plain Volatile
    /// accesses rather than a lock, for a readout that polls on its own cadence.
    /// </summary>
    private long _latestBytesSent;
    /// <summary>
    /// Starts at 1, not 0, so a fraction computed before the first report divides by one rather
    /// than by zero.
    /// </summary>
    private long _latestBytesTotal = 1;

    internal void RecordLatest(long sent, long total)
    {
        // Total first, so a concurrent reader never pairs a small total with a large sent.
        Volatile.Write(ref _latestBytesTotal, total);
        Volatile.Write(ref _latestBytesSent, sent);
    }

    /// <summary>(bytesSent, bytesTotal) as last recorded.</summary>
    internal (long BytesSent, long BytesTotal) ReadLatest()
    {
        // Sent is read before total, the reverse of the write order, so the total paired with it
        // is at least as new.
        long sent = Volatile.Read(ref _latestBytesSent);
        long total = Volatile.Read(ref _latestBytesTotal);
        return (sent, total);
    }
}
