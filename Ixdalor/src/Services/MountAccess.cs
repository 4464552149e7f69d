using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Ixdalor.Connect;
using Ixdalor.Core.Logging;

namespace Ixdalor.Services;

/// <summary>
/// The process-wide answer to "is this mount's <see cref="MountHealth"/> up
/// to date, and may a breaker-gated read proceed?" Every gated read consults
/// the one health state before a network read can wedge, so a path that
/// timed out is not re-waited for a full budget by every caller.
///
/// The key is composed with the agent GUID, never the path alone — the
/// local agent maps to the root key.
/// </summary>
public static class MountAccess
{
    private const string LogCategory = "MountAccess";

    /// <summary>The mount's observable health: degraded keys, root state, transitions.</summary>
    public static MountHealth Health => HealthState;

    /// <summary>One line at startup: wires the observe-only <see cref="MountIo.MetricSink"/> — every timed read reports <c>(site, outcome, elapsed_ms)</c> — and counts health transitions.</summary>
    public static void Initialize()
    {
        // The metric sink only observes; it does not change timeouts or outcomes.
        MountIo.MetricSink = (site, outcome, elapsedMs) =>
            Core.Metrics.Metric.Histogram("langohr.mount.op_ms", elapsedMs,
                [new("site", site), new("outcome", outcome)]);

        HealthState.Changed += transition => Core.Metrics.Metric.Counter(
            "langohr.mount.unresponsive", 1,
            [new("transition", transition switch
            {
                MountHealth.MountTransition.Tripped => "tripped",
                MountHealth.MountTransition.Cleared => "cleared",
                MountHealth.MountTransition.RootTripped => "root_tripped",
                MountHealth.MountTransition.RootCleared => "root_cleared",
                _ => "unknown"
            })]);
    }

    /// <summary>
    /// The local agent and a null agentId share the "&lt;root&gt;" key, so the local mount's health
    /// and queue are never split by a GUID.
    /// </summary>
    public static string KeyFor(Guid? agentId, Guid? localAgentId) =>
        agentId.HasValue && agentId != localAgentId ? agentId.Value.ToString() : "<root>";

    /// <summary>A mount read targets a nest subfolder when the nest knows one.</summary>
    public static string ProbePathFor(string mountRoot, string? computerName) =>
        string.IsNullOrWhiteSpace(computerName) ? mountRoot
            : System.IO.Path.Combine(mountRoot, computerName);

    public static void ReportOutcome(Guid? agentId, Guid? localAgentId, string mountRoot,
        string? computerName, MountOutcome outcome) =>
        HealthState.Report(KeyFor(agentId, localAgentId),
            ProbePathFor(mountRoot, computerName), outcome);

    public static bool IsDegraded(Guid? agentId, Guid? localAgentId) =>
        HealthState.IsDegraded(KeyFor(agentId, localAgentId));

    /// <summary>Any degraded key (any reported agent) → the mount bar.</summary>
    public static bool IsAnyDegraded => HealthState.IsAnyDegraded;

    public static Task<bool> EnsureUsableAsync(Guid? agentId, Guid? localAgentId, string mountRoot,
        string? computerName, CancellationToken ct = default) =>
        HealthState.EnsureUsableAsync(KeyFor(agentId, localAgentId), ProbePathFor(mountRoot, computerName), ct);

    /// <summary>
    /// A nest's content touch, timed and reported as one transaction: the
    /// verdict of every read goes to the health state. A slow read reports
    /// <c>onSlow</c> when one is given.
    /// </summary>
    public static async Task<MountResult<MountEntryKind>> ClassifyAsync(string path, string site,
        Guid? agentId, Guid? localAgentId, string mountRoot, string? computerName,
        Action? onSlow = null, CancellationToken ct = default)
    {
        // SlowFeedback is passed only when onSlow is given; without a callback there is nothing to
        // run on a slow read.
        var result = await MountIo.RunAsync(() => MountProbe.Classify(path),
            new MountIoRequest(site,
                MountTimeouts.Verdict,
                onSlow != null ? MountTimeouts.SlowFeedback : null,
                onSlow), ct).ConfigureAwait(false);

        // Verdict recorded against the agent's key and probe path.
        HealthState.Report(KeyFor(agentId, localAgentId),
            ProbePathFor(mountRoot, computerName), Verdict(result));
        return result;
    }

    private static readonly ConcurrentDictionary<string, SemaphoreSlim> Queues = new();

    private static readonly MountHealth HealthState = new(ProbeAsync, HelperManager.BackoffFor, null);

    /// <summary>
    /// <see cref="ClassifyAsync"/> under the key's FIFO: the mount is one
    /// filesystem, and concurrent reads against it pile up. Inside the queue
    /// a read re-checks the breaker — a queued task behind a trip tests no mount.
    /// </summary>
    public static async Task<MountResult<MountEntryKind>> ClassifyQueuedAsync(string path, string site,
        Guid? agentId, Guid? localAgentId, string mountRoot, string? computerName,
        Action? onSlow = null, CancellationToken ct = default)
    {
        var key = KeyFor(agentId, localAgentId);
        // One semaphore per key, created on first use and never removed, so reads on one agent's
        // mount run one at a time while other agents proceed.
        var queue = Queues.GetOrAdd(key, _ => new SemaphoreSlim(1, 1));
        await queue.WaitAsync(ct).ConfigureAwait(false);
        try
        {
            // Checked after the wait, so reads queued behind a read that tripped the breaker
            // return Timeout without touching the mount.
            if (HealthState.IsDegraded(key))
                return new MountResult<MountEntryKind>(MountOutcome.Timeout, MountEntryKind.File);
            return await ClassifyAsync(path, site, agentId, localAgentId, mountRoot, computerName,
                onSlow, ct).ConfigureAwait(false);
        }
        finally
        {
            // Released in finally so a cancelled or throwing read cannot leave the key's queue
            // locked for good.
            queue.Release();
        }
    }

    /// <summary>
    /// A timed read ON the mount that is not tied to an agent's key: bounded
    /// by the verdict timeout like every other read, but its outcome is not
    /// reported to the health state.
    /// </summary>
    public static Task<MountResult<MountEntryKind>> ClassifyUntrackedAsync(
        string path, string site, CancellationToken ct = default) =>
        MountIo.RunAsync(() => MountProbe.Classify(path),
            new MountIoRequest(site, MountTimeouts.Verdict), ct);

    /// <summary>
    /// A FOREGROUND shell query over a binding. Uses
    /// <see cref="MountIoRequest.Apartment"/> STA so a hanging query cannot
    /// occupy the IO apartment's thread: the caller's timeout bounds it.
    /// </summary>
    public static Task<MountResult<T>> RunShellAsync<T>(Func<T> work, string site,
        Action? onSlow = null, CancellationToken ct = default) =>
        MountIo.RunAsync(work, new MountIoRequest(site,
            MountTimeouts.Verdict,
            onSlow != null ? MountTimeouts.SlowFeedback : null,
            onSlow, MountApartment.Sta), ct);

    /// <summary>
    /// The trip verdict, shape-aware: an unresponsive outcome trips; a
    /// success that resolved nothing but a missing path also trips — the
    /// link to the mount is treated as broken.
    /// </summary>
    private static MountOutcome Verdict(MountResult<MountEntryKind> result) =>
        result.Outcome == MountOutcome.Timeout ||
        (result.Outcome == MountOutcome.Ok && result.Value == MountEntryKind.Missing)
            ? MountOutcome.Timeout : MountOutcome.Ok;

    private static async Task<MountOutcome> ProbeAsync(string path, CancellationToken ct)
    {
        // The breaker's own probe uses the same timeout and verdict rules as gated reads, so a
        // trip and its clearing follow one standard.
        var result = await MountIo.RunAsync(() => MountProbe.Classify(path),
            new MountIoRequest("probe", MountTimeouts.Verdict), ct).ConfigureAwait(false);
        var outcome = Verdict(result);
        IxdalorLog.Debug(LogCategory, $"probe → {outcome} ({result.Value})");
        return outcome;
    }
}
