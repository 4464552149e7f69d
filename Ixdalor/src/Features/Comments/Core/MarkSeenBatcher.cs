namespace Ixdalor.Features.Comments.Core;

/// <summary>
/// Debounced batching for the `markSeen` server call. Rendered comment ids accumulate, and
/// flushes fire on a 2-second timer and immediately when a batch fills up. Pure state; the
/// caller owns the timer and the actual server call.
/// </summary>
public sealed class MarkSeenBatcher
{
    /// <summary>The pending count at which a flush is requested immediately.</summary>
    public const int MaxBatch = 50;

    /// <summary>The debounce window between scheduled flushes.</summary>
    public static readonly TimeSpan FlushDelay = TimeSpan.FromSeconds(2);

    /// <summary>
    /// An id belongs to at most one of these sets: ReportRendered skips ids in any of them and the
    /// flush methods move ids from one set to another.
    /// </summary>
    private readonly HashSet<Guid> _pending = [], _inFlight = [], _completed = [];

    /// <summary>Ids waiting for the next flush.</summary>
    public IReadOnlySet<Guid> Pending => _pending;

    /// <summary>Ids included in a begun flush whose server call has not answered yet. They
    /// stay counted as seen until the outcome decides them.</summary>
    public IReadOnlySet<Guid> InFlight => _inFlight;

    /// <summary>Ids the server confirmed. These are never asked for again.</summary>
    public IReadOnlySet<Guid> Completed => _completed;

    /// <summary>Every id this process has reported seen: confirmed, sent and awaiting an
    /// answer, or waiting.</summary>
    public IReadOnlySet<Guid> LocallySeen
    {
        get
        {
            var set = new HashSet<Guid>(_completed);
            set.UnionWith(_inFlight);
            set.UnionWith(_pending);
            return set;
        }
    }

    /// <summary>True when anything is waiting for a flush.</summary>
    public bool HasPendingWork => _pending.Count > 0;

    /// <summary>
    /// Record ids that became visible. Returns what the caller should do: a full batch means
    /// flush now; the first pending work means start the 2-second timer.
    /// Ids already pending, in flight, completed or already seen (per
    /// <paramref name="alreadySeen"/>) are skipped.
    /// </summary>
    public FlushTrigger ReportRendered(IEnumerable<Guid> ids, IReadOnlySet<Guid> alreadySeen)
    {
        // Captured before adding, so Schedule is returned only when this call turns an empty queue
        // into a non-empty one and an already running timer is not started again.
        var wasEmpty = _pending.Count == 0;
        var added = false;
        foreach (var id in ids)
        {
            if (alreadySeen.Contains(id) || _pending.Contains(id) || _inFlight.Contains(id)
                || _completed.Contains(id))
            {
                continue;
            }

            _pending.Add(id);
            added = true;
        }

        if (!added)
        {
            return FlushTrigger.None;
        }

        // Checked before the schedule case, so a first report of 50 or more ids asks for an
        // immediate flush rather than a timer. Nothing limits a batch to MaxBatch, so BeginFlush
        // may return more.
        if (_pending.Count >= MaxBatch)
        {
            return FlushTrigger.Immediate;
        }

        return wasEmpty ? FlushTrigger.Schedule : FlushTrigger.None;
    }

    /// <summary>
    /// Take everything pending in one server call, moving it to in-flight so duplicate
    /// renders during the call do not re-request it and do not read as unseen meanwhile.
    /// </summary>
    public IReadOnlyList<Guid> BeginFlush()
    {
        // Copied before clearing, since the returned list must outlive the cleared set; the caller
        // hands the same ids to FlushSucceeded or FlushFailed.
        var batch = _pending.ToList();
        _inFlight.UnionWith(_pending);
        _pending.Clear();
        return batch;
    }

    /// <summary>The server confirmed the batch; its ids are seen and permanently handled.</summary>
    public void FlushSucceeded(IEnumerable<Guid> ids)
    {
        foreach (var id in ids)
        {
            _inFlight.Remove(id);
            _completed.Add(id);
        }
    }

    /// <summary>The server rejected or failed the batch: put the ids back for a retry.</summary>
    public void FlushFailed(IEnumerable<Guid> ids)
    {
        foreach (var id in ids)
        {
            _inFlight.Remove(id);
            // Failed ids go back to pending without returning a trigger, so the caller has to
            // schedule the next flush itself.
            _pending.Add(id);
        }
    }

    /// <summary>Forget everything.</summary>
    public void Reset()
    {
        _pending.Clear();
        _inFlight.Clear();
        _completed.Clear();
    }

    /// <summary>What the caller should do after <see cref="ReportRendered"/>.</summary>
    public enum FlushTrigger
    {
        /// <summary>Nothing to do.</summary>
        None,

        /// <summary>Start the 2-second debounce timer; it will call <see cref="BeginFlush"/>.</summary>
        Schedule,

        /// <summary>A batch filled up: flush right away.</summary>
        Immediate,
    }
}
