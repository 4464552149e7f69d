namespace Ixdalor.Connect;

/// <summary>
/// The mount-health latch: one <see cref="MountOutcome.Timeout"/> marks a site degraded and starts
/// one backoff prober for it; while degraded, <see cref="EnsureUsableAsync"/> fails fast
/// instead of queueing behind the hang. Pure state machine: the caller owns the actual I/O and
/// reports the <see cref="MountOutcome"/>, so this type has no host or interop dependencies.
/// </summary>
public sealed class MountHealth : IAsyncDisposable
{
    private const string LogCategory = nameof(MountHealth);

    /// <summary>The reserved key for the Ixdalor mount root directory — a root trip implies it trips.</summary>
    public const string RootKey = "<root>";

    /// <summary>Probes one site at its probe path, returning its classification.</summary>
    private readonly Func<string, CancellationToken, Task<MountOutcome>> _probe;
    private readonly Func<int, TimeSpan> _backoff;
    private readonly Func<TimeSpan, CancellationToken, Task> _delay;
    private readonly object _gate = new();
    private readonly Dictionary<string, Entry> _entries = new(StringComparer.Ordinal);
    private readonly CancellationTokenSource _disposing = new();
    private bool _disposed;

    /// <param name="probe">Runs one existence probe.</param>
    /// <param name="backoff">Delay for the Nth consecutive prober iteration.</param>
    /// <param name="delay">Tests substitute an immediate delay.</param>
    public MountHealth(
        Func<string, CancellationToken, Task<MountOutcome>> probe,
        Func<int, TimeSpan> backoff,
        Func<TimeSpan, CancellationToken, Task>? delay = null)
    {
        _probe = probe;
        _backoff = backoff;
        _delay = delay ?? Task.Delay;
    }

    /// <summary>Raised (off the lock, on a thread-pool thread) when a site's degraded state flips.</summary>
    public event Action<MountTransition>? Changed;

    /// <summary>Whether reads on this site should fail fast right now.</summary>
    public bool IsDegraded(string key)
    {
        lock (_gate)
        {
            // A degraded root makes every other site degraded too, even one with no entry of its
            // own.
            return (key != RootKey && Lookup(RootKey)?.Degraded == true)
                || Lookup(key)?.Degraded == true;
        }
    }

    /// <summary>True while any site is degraded.</summary>
    public bool IsAnyDegraded
    {
        get
        {
            lock (_gate)
            {
                foreach (var entry in _entries.Values)
                {
                    if (entry.Degraded)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }

    /// <summary>
    /// Whether the site can be used right now (fail-fast while degraded). When no probe for it is
    /// in flight, starts one bounded by the caller's <paramref name="ct"/>; concurrent callers
    /// join the single in-flight probe, so a loss-of-mount burst is one bounded probe per site,
    /// not queued work per caller.
    /// </summary>
    public Task<bool> EnsureUsableAsync(string key, string probePath, CancellationToken ct = default)
    {
        Task<bool> task;
        lock (_gate)
        {
            if (_disposed)
            {
                return Task.FromResult(false);
            }
            // The root check comes before GetOrAdd, so a call while the root is down creates no
            // entry for the site.
            if (key != RootKey && Lookup(RootKey) is { Degraded: true })
            {
                return Task.FromResult(false);
            }
            var entry = GetOrAdd(key, probePath);
            if (entry.Degraded)
            {
                return Task.FromResult(false);
            }
            // Reusing InFlight means concurrent callers share one probe; only the first caller's
            // token bounds it.
            task = entry.InFlight ??= ProbeOnceAsync(entry, ct);
        }
        return task;
    }

    /// <summary>Applies an externally observed outcome (a foreground deadline) for a site.</summary>
    public void Report(string key, string probePath, MountOutcome outcome)
    {
        lock (_gate)
        {
            if (_disposed)
            {
                return;
            }
            var entry = GetOrAdd(key, probePath);
            // Any outcome other than Timeout counts as recovery, so a reported non-timeout clears
            // a degraded site.
            ApplyLocked(entry, timedOut: outcome == MountOutcome.Timeout);
        }
    }

    private async Task<bool> ProbeOnceAsync(Entry entry, CancellationToken ct)
    {
        // Yield first so the caller gets this task back without running the probe inline on its thread.
        MountOutcome outcome;
        // Must stay before the try: without the yield a synchronous probe could finish and clear
        // InFlight before the ??= in EnsureUsableAsync stores the task, leaving a completed task
        // stuck in InFlight.
        await Task.Yield();
        try
        {
            outcome = await _probe(entry.ProbePath, ct).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            // A cancelled or throwing probe clears InFlight without changing degraded state, so
            // the next caller starts a fresh probe.
            lock (_gate) { entry.InFlight = null; }
            return false;
        }
        catch (Exception ex)
        {
            ConnectLog.Error(LogCategory, $"probe of '{entry.Key}' threw.", ex);
            lock (_gate) { entry.InFlight = null; }
            return false;
        }
        lock (_gate)
        {
            entry.InFlight = null;
            ApplyLocked(entry, timedOut: outcome == MountOutcome.Timeout);
            return !entry.Degraded;
        }
    }

    private void ApplyLocked(Entry entry, bool timedOut)
    {
        if (timedOut)
        {
            // A repeat timeout while already degraded is ignored so the warning, prober start and
            // event happen once per trip.
            if (entry.Degraded)
            {
                return;
            }
            entry.Degraded = true;
            ConnectLog.Warn(LogCategory, $"'{entry.Key}' is unresponsive — failing fast until it recovers.");
            if (entry.Key == RootKey)
            {
                // Suspend before starting the root's own prober so only the root keeps probing
                // while it is down.
                SuspendComputerProbersLocked();
            }
            StartProberLocked(entry);
            RaiseChanged(entry.Key == RootKey ? MountTransition.RootTripped : MountTransition.Tripped);
            return;
        }

        if (!entry.Degraded)
        {
            return;
        }
        entry.Degraded = false;
        // Resetting the attempt count makes the next trip's backoff start from the first delay
        // again.
        entry.Attempt = 0;
        StopProberLocked(entry);
        ConnectLog.Info(LogCategory, $"'{entry.Key}' is responding again.");
        if (entry.Key == RootKey)
        {
            ResumeComputerProbersLocked();
        }
        RaiseChanged(entry.Key == RootKey ? MountTransition.RootCleared : MountTransition.Cleared);
    }

    /// <summary>
    /// A degraded mount ROOT starves every computer under it, so their probers would only keep
    /// re-hitting the hung root. Suspend them now (degraded state retained) and let
    /// <see cref="ResumeComputerProbersLocked"/> restart each from attempt 0 the moment the ROOT
    /// recovers.
    /// </summary>
    private void SuspendComputerProbersLocked()
    {
        foreach (var entry in _entries.Values)
        {
            if (entry.Key != RootKey)
            {
                StopProberLocked(entry);
            }
        }
    }

    /// <summary>
    /// Restarts suspended computer probers from attempt 0; they stay degraded until their own
    /// probe passes.
    /// </summary>
    private void ResumeComputerProbersLocked()
    {
        foreach (var entry in _entries.Values)
        {
            if (entry.Key != RootKey && entry.Degraded)
            {
                entry.Attempt = 0;
                StartProberLocked(entry);
            }
        }
    }

    private void StartProberLocked(Entry entry)
    {
        // At most one prober per entry; a second trip or resume while one runs is a no-op.
        if (_disposed || entry.ProberCts is not null)
        {
            return;
        }
        // Linked to the disposing token so disposal also stops probers whose own source was
        // already dropped.
        var cts = CancellationTokenSource.CreateLinkedTokenSource(_disposing.Token);
        entry.ProberCts = cts;
        // Fire-and-forget is intentional: the loop ends the moment the site recovers
        // (or the instance disposes).
        _ = ProbeUntilRecoveredAsync(entry, cts.Token);
    }

    private void StopProberLocked(Entry entry)
    {
        // Cancel before dispose so the running loop sees cancellation; setting null lets
        // StartProberLocked start a new one later.
        entry.ProberCts?.Cancel();
        entry.ProberCts?.Dispose();
        entry.ProberCts = null;
    }

    /// <summary>
    /// Backoff liveness probe loop for one degraded site: waits, probes, and stops once the site
    /// responds again or the prober is cancelled.
    /// </summary>
    private async Task ProbeUntilRecoveredAsync(Entry entry, CancellationToken ct)
    {
        try
        {
            while (!ct.IsCancellationRequested)
            {
                int attempt;
                lock (_gate)
                {
                    if (!entry.Degraded)
                    {
                        return;
                    }
                    // The attempt is 1 on the first wait after a trip, so the backoff function is
                    // called with 1, 2, 3 and so on.
                    attempt = ++entry.Attempt;
                }

                var wait = _backoff(attempt);
                // The floor keeps a backoff of zero or a too-small value from turning the loop
                // into a tight probe spin.
                if (wait < MountTimeouts.ProbeCadenceFloor)
                {
                    wait = MountTimeouts.ProbeCadenceFloor;
                }
                await _delay(wait, ct).ConfigureAwait(false);
                if (ct.IsCancellationRequested)
                {
                    return;
                }

                var outcome = await _probe(entry.ProbePath, ct).ConfigureAwait(false);
                // A result that arrives after cancellation is dropped so a stopped or suspended
                // prober cannot flip state.
                if (ct.IsCancellationRequested)
                {
                    return;
                }

                lock (_gate)
                {
                    ApplyLocked(entry, timedOut: outcome == MountOutcome.Timeout);
                    if (!entry.Degraded)
                    {
                        return;
                    }
                }
            }
        }
        catch (OperationCanceledException)
        {
            // Cancelled/stopped: leave the site degraded; the next trip (or restart) re-probes.
        }
        catch (Exception ex)
        {
            ConnectLog.Error(LogCategory, $"recovery prober for '{entry.Key}' stopped unexpectedly.", ex);
            lock (_gate)
            {
                // Only the prober that still owns the entry is replaced, so a degraded site keeps
                // being probed.
                if (entry.ProberCts is { } owned && owned.Token == ct)
                {
                    StopProberLocked(entry);
                    if (entry.Degraded)
                    {
                        StartProberLocked(entry);
                    }
                }
            }
        }
    }

    private Entry? Lookup(string key)
        => _entries.GetValueOrDefault(key);

    private Entry GetOrAdd(string key, string probePath)
    {
        if (_entries.TryGetValue(key, out var existing))
        {
            existing.ProbePath = probePath;
            return existing;
        }
        var created = new Entry(key, probePath);
        _entries[key] = created;
        return created;
    }

    private void RaiseChanged(MountTransition transition)
    {
        var handler = Changed;
        if (handler is null)
        {
            return;
        }
        // Handlers run on the thread pool so they never execute while _gate is held and cannot
        // deadlock by calling back in.
        _ = Task.Run(() =>
        {
            try
            {
                handler(transition);
            }
            catch (Exception ex)
            {
                // A handler failure is logged here rather than left as an unobserved task exception.
                ConnectLog.Error(LogCategory, "Changed handler threw.", ex);
            }
        });
    }

    /// <summary>
    /// Cancels and disposes every site's recovery prober, so a retired instance leaves no probers
    /// running.
    /// </summary>
    public ValueTask DisposeAsync()
    {
        // Entries are marked disposed under the lock first so no new probe or prober starts during
        // teardown.
        lock (_gate)
        {
            if (_disposed)
            {
                return ValueTask.CompletedTask;
            }
            _disposed = true;
            foreach (var entry in _entries.Values)
            {
                StopProberLocked(entry);
            }
        }
        // Cancelled outside the lock; the flag already blocks new work, and any remaining linked
        // prober sources see the cancel.
        _disposing.Cancel();
        _disposing.Dispose();
        return ValueTask.CompletedTask;
    }

    private sealed class Entry
    {
        public Entry(string key, string probePath)
        {
            Key = key;
            ProbePath = probePath;
        }

        public string Key { get; }

        public string ProbePath { get; set; }

        public bool Degraded { get; set; }

        public Task<bool>? InFlight { get; set; }

        public CancellationTokenSource? ProberCts { get; set; }

        public int Attempt { get; set; }
    }

    /// <summary>What flipped on an <see cref="MountHealth.Changed"/> event.</summary>
    public enum MountTransition
    {
        /// <summary>A computer site stopped responding.</summary>
        Tripped,

        /// <summary>A computer site responds again.</summary>
        Cleared,

        /// <summary>The mount root stopped responding — ALL mount-backed operations must fail fast.</summary>
        RootTripped,

        /// <summary>The mount root responds again.</summary>
        RootCleared,
    }
}
