namespace Ixdalor.Features.UploadPage;

/// How fast a file is going, worked out from the bytes as they arrive: each report is stamped as
/// it is read off the stream, and the rate is whatever the bytes moved over the time that passed
/// between them.
public sealed class UploadThroughput
{
    private readonly Func<DateTimeOffset> _now;
    private readonly List<Sample> _samples = new();

    public UploadThroughput(TimeSpan? window = null, Func<DateTimeOffset>? now = null)
    {
        Window = window ?? TimeSpan.FromSeconds(3);
        _now = now ?? (() => DateTimeOffset.UtcNow);
    }

    /// The longest the kept samples span. The newest report alone decides a gap, so the reading
    /// goes cold once the stream has been quiet for this long without ever being held by the
    /// reports that came before.
    public TimeSpan Window { get; }

    public double? BytesPerSecond => BytesPerSecondAt(_now());

    public double? BytesPerSecondAt(DateTimeOffset at)
    {
        if (_samples.Count == 0)
        {
            return null;
        }

        Sample first = _samples[0];
        Sample last = _samples[^1];
        // A stream that has gone quiet for longer than the window reports no rate instead of its
        // last reading.
        if (at - last.At > Window)
        {
            return null;
        }

        double seconds = (last.At - first.At).TotalSeconds;
        // A single sample, or samples sharing one timestamp, span no time, so no rate can be
        // given.
        if (seconds <= 0)
        {
            return null;
        }

        // For example, samples at 0 s with 1,000,000 bytes and at 2 s with 5,000,000 bytes give
        // 2,000,000 bytes per second.
        return (last.TotalBytesSent - first.TotalBytesSent) / seconds;
    }

    /// Records the running total a report carried, stamped with now.
    public void Record(long totalBytesSent) => Record(totalBytesSent, _now());

    /// Anything stamped no later than the last record, or carrying a smaller total than one
    /// already sent, is not news: a rate needs time moving forward and bytes moving with it. A
    /// gap longer than the window clears the kept samples, so the next reading starts from the
    /// transfer as it is rather than from an hour-old pair that would flatter it.
    public void Record(long totalBytesSent, DateTimeOffset at)
    {
        if (totalBytesSent < 0)
        {
            return;
        }

        if (_samples.Count > 0)
        {
            Sample last = _samples[^1];
            // Equal totals at a later time are still kept, so a stalled transfer pulls the rate
            // down toward zero.
            if (at <= last.At || totalBytesSent < last.TotalBytesSent)
            {
                return;
            }

            // Clearing here, before the add, means the next reading starts from the new report and
            // never reaches back across the gap.
            if (at - last.At > Window)
            {
                _samples.Clear();
            }
        }

        _samples.Add(new Sample(at, totalBytesSent));
        DiscardSamplesOutsideWindow(at);
    }

    /// What the progress display reads: how much has gone, and how fast it is going, with the
    /// speed left off while no rate is known.
    public static string StatusLine(long bytesSent, long totalBytes, double? bytesPerSecond)
    {
        string bytes = UploadByteCount.Size(bytesSent) + " of " + UploadByteCount.Size(totalBytes);
        // Without a known rate, the line shows only the byte counts.
        return bytesPerSecond is { } speed ? bytes + " · " + UploadByteCount.Rate(speed) : bytes;
    }

    /// What falls outside the window is dropped, keeping the newest sample that reaches back to
    /// the cutoff so the rate still spans the whole of the window rather than starting where the
    /// kept samples happened to begin.
    private void DiscardSamplesOutsideWindow(DateTimeOffset endingAt)
    {
        DateTimeOffset cutoff = endingAt - Window;
        int reachesBack = _samples.FindIndex(sample => sample.At >= cutoff);
        if (reachesBack < 0)
        {
            // Nothing lies inside the window, so only the newest sample survives.
            Sample last = _samples[^1];
            _samples.Clear();
            _samples.Add(last);
            return;
        }

        // One sample from before the cutoff is kept, so the span covers the whole window. If a
        // sample lies exactly on the cutoff, it is enough on its own.
        int keepFrom = _samples[reachesBack].At == cutoff ? reachesBack : Math.Max(0, reachesBack - 1);
        _samples.RemoveRange(0, keepFrom);
    }

    private readonly record struct Sample(DateTimeOffset At, long TotalBytesSent);
}
