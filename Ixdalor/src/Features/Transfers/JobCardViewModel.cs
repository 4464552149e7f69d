using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.GraphQL;
using Ixdalor.Services;

namespace Ixdalor.Features.Transfers;

/// <summary>
/// Transfer monitoring:
/// a card fetches its deliberately small summary through the typed client on appear and while it
/// may still change,
/// and stops once <see cref="MayStillChange"/> reports it settled. The summary is re-read between
/// ticks so a card settles the moment the server reports the job done.
/// </summary>
public sealed partial class JobCardViewModel : ObservableObject
{
    private const string LogCategory = nameof(JobCardViewModel);

    private CancellationTokenSource? _pollCts;
    private int _viewerCount;
    private bool _fetchInFlight;
    private bool _entriesFetchInFlight;

    private TimeSpan PollInterval =>
        CurrentStatus == JobStatus.Completed ? TimeSpan.FromSeconds(10) : TimeSpan.FromSeconds(3);

    public Guid JobId { get; }

    [ObservableProperty]
    public partial LoadState<JobRow> Summary { private set; get; } = LoadState<JobRow>.Loading();

    [ObservableProperty]
    public partial LoadState<IReadOnlyList<JobEntry>> Entries { private set; get; } = LoadState<IReadOnlyList<JobEntry>>.Loading();

    public event Action<Guid, JobStatus>? StatusChanged;

    public Action? Cancel { get; set; }
    public Action? Retry { get; set; }
    public Action? ShowInIxdalor { get; set; }
    public Action? DownloadChecksum { get; set; }

    /// <summary>
    /// The local agent's current connection id, set by the card host.
    /// </summary>
    public Guid? LocalAgentId { get; set; }

    /// <summary>
    /// Live device-connection information, when the screen has it. Only consulted on a
    /// relayed job.
    /// </summary>
    public DeviceConnectionMonitor? DeviceConnections { get; set; }

    /// <summary>
    /// The negotiated device connection behind a job that is <i>relaying</i> right now.
    /// Null unless the job is relaying and a peer's connection is known to be relayed.
    /// </summary>
    public DeviceConnection? RelayedConnection(JobRow row)
    {
        // A missing monitor or a job not in flight returns null before the peer lookup; whether it
        // is relaying is the peer connection's to say.
        if (DeviceConnections is null || row.DisplayState != JobDisplayState.InFlight)
        {
            return null;
        }
        var peer = DeviceConnection.TransferPeer(LocalAgentId, row.SourceAgent?.Id, row.DestinationAgent?.Id);
        // No determinable peer means no connection. A known but direct connection also yields
        // null, since only a relayed one is surfaced.
        var connection = peer is { } id ? DeviceConnections.ForAgent(id) : null;
        return connection is { IsRelayed: true } ? connection : null;
    }

    /// <summary>
    /// An in-flight cancel/resume. The card binds its controls' <c>IsEnabled</c>.
    /// </summary>
    [ObservableProperty]
    public partial bool IsActionPending { get; set; }

    /// <summary>
    /// Whether the card is part of a multi-card selection. The screen reads
    /// this to drive the batch <c>CanExecute</c>; toggling it never reloads the card
    /// (docs/SERVER-CONTRACT.md: selection is a view affordance against the query).
    /// </summary>
    [ObservableProperty]
    public partial bool IsSelected { get; set; }

    public JobCardViewModel(Guid jobId)
    {
        JobId = jobId;
    }

    private JobStatus? CurrentStatus => Summary.Data?.Status;

    /// <summary>
    /// Polls only while some viewer is looking, and only while something could still change.
    /// Called with the shared visibility signal from the screen: the host
    /// stays mounted and merely scrolls off screen inside a NavigationView control, so a mounted
    /// <c>Loaded</c> flag would keep both channels polling forever. Counted rather than gated, so
    /// two visible screens over one job cannot stop each other. Called in strict
    /// appear/disappear pairs.
    /// </summary>
    public void OnAppear()
    {
        _viewerCount++;
        // Only the first viewer starts work. Later viewers share the loop already running, and the
        // loop's lifetime follows the count, not any single screen.
        if (_viewerCount == 1)
        {
            _ = StartAsync();
        }
    }

    private async Task StartAsync()
    {
        // A card that already has a summary skips the immediate fetch and resumes polling from the
        // cached row. Its first refresh then waits one interval.
        if (Summary.Data is null)
        {
            await FetchOnceAsync();
        }

        // The fetch may outlast every viewer; a card nobody is looking at stays inert.
        if (_viewerCount > 0)
        {
            StartPollingIfNeeded();
        }
    }

    public void OnDisappear()
    {
        // Clamped at zero so an extra disappear cannot push the count negative. Otherwise the next
        // appear would not reach 1 and would never start polling.
        _viewerCount = Math.Max(0, _viewerCount - 1);
        if (_viewerCount == 0)
        {
            StopPolling();
        }
    }

    /// <summary>
    /// Verifying hosts a blocking modal: a tick landing behind it cannot be acted on and
    /// would burn the effort guard's slot.
    /// </summary>
    public void PausePolling() => StopPolling();

    public void ResumePolling()
    {
        // No live viewer: a stale modal close must not restart polling a card screen
        // has already dropped.
        if (_viewerCount <= 0)
        {
            return;
        }

        _ = ResumeAsync();
    }

    private async Task ResumeAsync()
    {
        // Fetches before deciding to poll, so a job that settled during the pause is seen as
        // settled and stays inert.
        await FetchOnceAsync();
        if (_viewerCount > 0)
        {
            StartPollingIfNeeded();
        }
    }

    /// <summary>
    /// An effort-guarded action (cancel, resume) just committed: the guard's host-scoped timer
    /// only restores the action, it does not refresh the card, so without this the card keeps
    /// the pre-action state until some other event.
    /// </summary>
    public async Task RefetchAsync()
    {
        await FetchOnceAsync();
        if (_viewerCount > 0)
        {
            StartPollingIfNeeded();
        }
    }

    /// <summary>
    /// Loads the per-entry breakdown on demand (SERVER-CONTRACT.md): the summary no
    /// longer carries entries, so expanding a card asks for them. Single-flight; a later poll tick
    /// reconciles it the same way it used to reconcile inline entries.
    /// </summary>
    public async Task EnsureEntriesLoadedAsync()
    {
        // Already-loaded entries are never refetched here; later freshness comes from live
        // statuses applied on each summary fetch.
        if (Entries.Data is not null || _entriesFetchInFlight)
        {
            return;
        }

        _entriesFetchInFlight = true;
        try
        {
            await FetchEntriesAsync();
        }
        finally
        {
            _entriesFetchInFlight = false;
        }
    }

    /// <summary>
    /// Entry rows refresh on the next <c>jobEntries</c> fetch, which on a failed transfer can be a
    /// while after the summary already settled: on every summary fetch the freshest
    /// live entry statuses are re-applied to whatever entries are loaded.
    /// </summary>
    private void ApplyLiveEntryStatuses()
    {
        if (Entries.Data is not { } entries || Summary.Data is not { } row)
        {
            return;
        }

        var statuses = row.EntryStatuses;
        var adjusted = new List<JobEntry>(entries.Count);
        var changed = false;
        foreach (var entry in entries)
        {
            // Entries missing from the live status map keep their fetched status. Only real
            // differences count as a change.
            if (statuses.TryGetValue(entry.Id, out var live) && live != entry.Status)
            {
                adjusted.Add(entry with { Status = live });
                changed = true;
            }
            else
            {
                adjusted.Add(entry);
            }
        }

        // Entries are reassigned only on a real change, so an unchanged summary tick raises no
        // Entries notification and the list is not rebuilt in the view.
        if (changed)
        {
            Entries = LoadState<IReadOnlyList<JobEntry>>.Success(adjusted);
        }
    }

    private async Task FetchEntriesAsync()
    {
        // A bare Loading here would blank the panel the user just expanded and (worse) discard a
        // previously good entry list as a Failure; Refetching keeps the breakdown visible.
        if (Entries.Data is { } existing)
        {
            Entries = LoadState<IReadOnlyList<JobEntry>>.Refetching(existing);
        }

        try
        {
            var result = await IxdalorGraphQL.Client.JobEntries.ExecuteAsync(JobId);
            if (result.Data?.Job is not { } job)
            {
                // Null job data with no errors is reported as a missing job; only the first server
                // error message is kept.
                var error = result.Errors is { Count: > 0 } errors ? errors[0].Message : "Job not found";
                IxdalorLog.Warn(LogCategory, $"JobEntries fetch failed for {JobId}: {error}");
                // The Failure carries the previous data, so a transient error never clears a
                // breakdown the user already sees.
                Entries = LoadState<IReadOnlyList<JobEntry>>.Failure(error, Entries.Data);
                return;
            }

            Entries = LoadState<IReadOnlyList<JobEntry>>.Success(JobMapping.EntriesFrom(job));
            // The summary may be newer than this breakdown, so its live statuses are laid over the
            // freshly fetched entries.
            ApplyLiveEntryStatuses();
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"JobEntries raised for {JobId}: {ex.Message}");
            Entries = LoadState<IReadOnlyList<JobEntry>>.Failure(ex.Message, Entries.Data);
        }
    }

    private void StopPolling()
    {
        _pollCts?.Cancel();
        // Cleared so a later StopPolling is a no-op. The cancelled source is not disposed here;
        // its loop simply observes cancellation.
        _pollCts = null;
    }

    private void StartPollingIfNeeded()
    {
        // Cancels any running loop first, so at most one loop per card ever holds the live token.
        // A superseded loop sees its own token cancelled and exits.
        StopPolling();

        // A summary that is not loaded yet, or a job that can no longer change,
        // leaves the card inert.
        if (Summary.Data is not { } row || !MayStillChange(row))
        {
            return;
        }

        var cts = new CancellationTokenSource();
        _pollCts = cts;
        _ = PollLoopAsync(cts.Token);
    }

    private async Task PollLoopAsync(CancellationToken ct)
    {
        while (!ct.IsCancellationRequested)
        {
            try
            {
                // A completed job awaiting verification is polled every 10 seconds; pending or
                // in-progress jobs every 3. The interval is re-read on each pass, so a status
                // change alters the very next wait.
                await Task.Delay(PollInterval, ct);
            }
            catch (OperationCanceledException)
            {
                break;
            }

            // Cancellation can land after the delay completes but before this point; checking
            // again keeps a stopped card from issuing one last fetch.
            if (ct.IsCancellationRequested)
            {
                return;
            }

            await FetchOnceAsync();

            // The summary is re-read after each fetch, so the loop ends on the first tick that
            // shows the job settled instead of waiting one more interval. A failed fetch keeps the
            // last good row in Data, so polling goes on against that row.
            if (Summary.Data is { } row && !MayStillChange(row))
            {
                StopPolling();
                return;
            }
        }
    }

    private async Task FetchOnceAsync()
    {
        // Single-flight: a poll tick, a resume and a refetch can overlap, and only the first runs.
        // The others return at once without waiting for it, so their caller then restarts polling
        // from whatever summary is current.
        if (_fetchInFlight)
        {
            return;
        }

        _fetchInFlight = true;
        // Captured before the Refetching swap. Refetching keeps the same Data, but reading the
        // status first keeps the comparison independent of that.
        var priorStatus = CurrentStatus;
        // Keep the last good summary visible while refreshing.
        if (Summary.Data is { } keep)
        {
            Summary = LoadState<JobRow>.Refetching(keep);
        }

        try
        {
            var result = await IxdalorGraphQL.Client.JobSummary.ExecuteAsync(JobId);
            if (result.Data?.Job is not { } job)
            {
                var error = result.Errors is { Count: > 0 } errors ? errors[0].Message : "Job not found";
                IxdalorLog.Warn(LogCategory, $"JobSummary fetch failed for {JobId}: {error}");
                Summary = LoadState<JobRow>.Failure(error, Summary.Data);
                return;
            }

            var row = JobMapping.RowFrom(job);
            Summary = LoadState<JobRow>.Success(row);

            // The first successful load also raises the event, because the prior status is null
            // then.
            if (priorStatus != row.Status)
            {
                StatusChanged?.Invoke(JobId, row.Status);
            }

            ApplyLiveEntryStatuses();
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"JobSummary raised for {JobId}: {ex.Message}");
            Summary = LoadState<JobRow>.Failure(ex.Message, Summary.Data);
        }
        finally
        {
            _fetchInFlight = false;
        }
    }

    /// <summary>
    /// True while the job is pending or in progress, or completed but still awaiting verification.
    /// </summary>
    private static bool MayStillChange(JobRow row) => row.Status switch
    {
        JobStatus.Pending or JobStatus.Running => true,
        JobStatus.Completed => row.AwaitingVerification,
        _ => false,
    };
}
