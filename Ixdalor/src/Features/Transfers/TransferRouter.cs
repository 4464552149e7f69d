namespace Ixdalor.Features.Transfers;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using ProxyListing.V1;
using Ixdalor.GraphQL;
using Ixdalor.Services;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Core.Subscription;
using StrawberryShake;

/// <summary>
/// Routes a drop or paste into a concrete transfer verb. The input describes
/// what is being carried as SRIs; the output is a transfer
/// operation on the current session -- local when source and destination are
/// this same agent, remote via job creation otherwise.
/// </summary>
public sealed class TransferRouter
{
    private const string LogCategory = "TransferRouter";

    // Init-state handling: the initializing job may not report a state right
    // after the create — the job row may take a beat to appear. After this many
    // polls without a state we give up rather than track it a long time.
    private const int MaxInitPollsWithoutState = 10;
    private static readonly TimeSpan InitPollInterval = TimeSpan.FromSeconds(1);
    private static readonly TimeSpan JobPollInterval = TimeSpan.FromSeconds(1.5);

    // Outcome of the create / initialization poll. Once running, the job is
    // tracked by its real id (JobStatus/CancelJob).
    private abstract record InitOutcome
    {
        /// <summary>Still initializing — keep polling.</summary>
        public sealed record Pending : InitOutcome;

        /// <summary>No state yet (optionally with the error seen) — keep polling.</summary>
        public sealed record None(string? Message = null) : InitOutcome;

        /// <summary>The agent rejected the create (failure-error tag).</summary>
        public sealed record Failed(string Message, string? Error = null, JobFailureReason? Reason = null)
            : InitOutcome;

        /// <summary>The backend refused the create up front: over the caller's allowance.</summary>
        public sealed record LimitExceeded(long JobSize, long Quota, TransferLimitKind Kind)
            : InitOutcome;

        /// <summary>Job is running; <see cref="Status"/> carries the first
        /// status the result/initialization reported, so callers don't
        /// guess it (and call a completed job "queued") before a poll.</summary>
        public sealed record Running(
            Guid JobId,
            JobStatus Status,
            long TotalSizeBytes,
            long? BytesCompleted,
            long? BytesTotal,
            int? Eta) : InitOutcome;
    }

    private readonly Func<Guid?> _localAgentId;
    private readonly Func<bool> _hasFileTransferEntitlement;
    private readonly TransferStore _store;
    private readonly InFlightTransfersStore _inFlight;
    private readonly Dictionary<Guid, CancellationTokenSource> _running = new();

    public TransferRouter(
        Func<Guid?> localAgentId,
        TransferStore store,
        InFlightTransfersStore inFlight,
        Func<bool>? hasFileTransferEntitlement = null)
    {
        _localAgentId = localAgentId;
        _store = store;
        _inFlight = inFlight;
        // With no entitlement check supplied, every remote transfer is allowed.
        _hasFileTransferEntitlement = hasFileTransferEntitlement ?? (() => true);
    }

    private sealed record JobSnapshot(
        JobStatus Status,
        long TotalSizeBytes,
        long? BytesCompleted,
        long? BytesTotal,
        int? Eta);

    /// <summary>Refresh hints: remote entries may have been written.</summary>
    public event Action<IReadOnlySet<string>>? FoldersChanged;

    /// <summary>A real job was created (remote path). The shell refetches its
    /// in-flight list.</summary>
    public event Action? JobStarted;

    /// <summary>A transfer was refused up front for going over the caller's
    /// allowance (relay path limit, or the monthly quota). The shell surfaces
    /// this as the upgrade dialog.</summary>
    public event Action<TransferLimitInfo>? TransferLimitExceeded;

    /// <summary>
    /// Routes the carried entries to the destination SRI: a local transfer when
    /// every source and the destination are on this agent, a remote job otherwise.
    /// </summary>
    public async Task RouteAsync(
        IReadOnlyList<ProxyTransferSource> carried,
        string destination,
        TransferVerb verb,
        XamlRoot xamlRoot)
    {
        if (carried.Count == 0)
        {
            return;
        }

        var carriedSris = carried.Select(source => source.Sri).ToList();

        if (Sri.TryParse(destination) is not { } destinationParts)
        {
            IxdalorLog.Warn(LogCategory, $"Invalid destination SRI: {destination}", nameof(RouteAsync));
            return;
        }

        var sources = new List<Sri.Parsed>(carriedSris.Count);
        foreach (var carriedSri in carriedSris)
        {
            if (Sri.TryParseAny(carriedSri) is not { } parsed)
            {
                IxdalorLog.Warn(LogCategory, $"Unparseable source SRI: {carriedSri}", nameof(RouteAsync));
                return;
            }
            sources.Add(parsed);
        }

        // Only non-proxy entries with a path can be handed to the local file API. Proxy entries
        // are still carried to the remote job through the full carried list.
        var fileSources = sources
            .Where(parsed => parsed.Kind != Sri.Kind.Proxy && parsed.Path is not null)
            .Select(parsed => new Sri.Parts(parsed.AgentId, parsed.Path!))
            .ToList();

        // The count comes from all sources, proxy ones included, so a transfer always has exactly
        // one source agent. The remote job is created with that agent as the source.
        var agents = sources.Select(parsed => parsed.AgentId).Distinct().ToList();
        if (agents.Count != 1)
        {
            IxdalorLog.Warn(LogCategory, "Mixed source agents in a single transfer — refusing.", nameof(RouteAsync));
            return;
        }
        var sourceAgentId = agents[0];

        // Drop onto the item's own folder or back onto itself — nothing to do.
        if (Sri.IsNoOpDrop(carriedSris, destination))
        {
            IxdalorLog.Info(LogCategory, "No-op transfer (source already in destination, or self-target) — refusing.", nameof(RouteAsync));
            return;
        }

        var isFromProxy = sources.Any(parsed => parsed.Kind == Sri.Kind.Proxy);
        var localId = _localAgentId();
        // The local path is taken only when nothing comes from a proxy and both ends match the
        // local agent. A null local agent id always sends the transfer down the remote path.
        if (!isFromProxy
            && localId is { } localAgentId
            && sourceAgentId == localAgentId
            && destinationParts.AgentId == localAgentId)
        {
            await DispatchLocalAsync(fileSources, destination, destinationParts.Path, verb, xamlRoot);
            return;
        }

        // Paste from any remote source + paste into any remote dest = remote job
        // with the source agent. Remote transfers require the FILE_TRANSFER
        // entitlement. We refuse up front and show the upgrade prompt instead of
        // relying on a job failure.
        if (!_hasFileTransferEntitlement())
        {
            IxdalorLog.Info(
                LogCategory,
                $"transfer refused (no FILE_TRANSFER entitlement) sourceAgentId={sourceAgentId} destination={destination}",
                nameof(RouteAsync));
            await TransferUpgradeDialog.ShowAsync(xamlRoot);
            return;
        }

        // Move from a remote agent is a copy to the other computer (never a
        // rename). The confirm cancels there.
        var effectiveVerb = verb;
        // A Move on the remote path is always sent as Copy. Cancelling the dialog abandons the
        // whole transfer, so nothing is registered in the store.
        if (verb == TransferVerb.Move)
        {
            // Counts the file entries when there are any and falls back to all carried entries, so
            // a drop made only of proxy entries still shows a non-zero count.
            var fileCount = fileSources.Count > 0 ? fileSources.Count : carriedSris.Count;
            if (!await ConfirmCopyInsteadOfMoveAsync(fileCount, xamlRoot))
            {
                return;
            }
            effectiveVerb = TransferVerb.Copy;
        }

        await DispatchRemoteAsync(carried, sourceAgentId, destinationParts.AgentId, destination, effectiveVerb);
    }

    // MARK: - Cancel

    /// <summary>Cancels every in-flight dispatch/poll (shell teardown); does
    /// not issue remote CancelJob.</summary>
    public void CancelAll()
    {
        // Only the local tokens are cancelled. Store phases and remote jobs are left as they are.
        foreach (var running in _running.Values)
        {
            running.Cancel();
            running.Dispose();
        }
        _running.Clear();
    }

    public async Task CancelAsync(Guid operationId)
    {
        Guid? jobId = null;
        // The job id is read inside the same update that marks the row Cancelled. CancelJob is
        // sent only when a job id had already been recorded; an operation still initializing or
        // local is cancelled only on this side.
        _store.Update(operationId, op =>
        {
            jobId = op.JobId;
            op.Phase = TransferPhase.Cancelled;
        });

        // The dispatch/polling task samples its slot after each await and
        // bails out when ct.IsCancellationRequested — so this finalize cannot
        // be overwritten by a racing poll update.
        if (_running.Remove(operationId, out var cts))
        {
            cts.Cancel();
            cts.Dispose();
        }

        if (jobId is { } id)
        {
            try
            {
                var result = await IxdalorGraphQL.Client.CancelJob.ExecuteAsync(id);
                var errors = result.Errors;
                if (errors is { Count: > 0 })
                {
                    IxdalorLog.Warn(LogCategory, $"CancelJob failed for {id}: {errors[0].Message}", nameof(CancelAsync));
                }
            }
            catch (Exception ex)
            {
                IxdalorLog.Warn(LogCategory, $"CancelJob raised for {id}: {ex.Message}", nameof(CancelAsync));
            }
        }
    }

    // MARK: - Local

    private async Task DispatchLocalAsync(
        IReadOnlyList<Sri.Parts> sources,
        string destinationSri,
        string destinationPath,
        TransferVerb verb,
        XamlRoot xamlRoot)
    {
        var op = _store.Register(TransferKind.Local, verb, sources.Count);
        op.Phase = TransferPhase.Active;

        var cts = new CancellationTokenSource();
        _running[op.Id] = cts;

        try
        {
            await LocalFileTransfer.PerformAsync(
                sources,
                destinationPath,
                verb,
                name => ResolveConflictAsync(name, xamlRoot),
                cts.Token);
            _store.Update(op.Id, o => o.Phase = TransferPhase.Completed);
        }
        catch (OperationCanceledException)
        {
            _store.Update(op.Id, o => o.Phase = TransferPhase.Cancelled);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Local transfer failed: {ex.Message}", nameof(DispatchLocalAsync));
            _store.Update(op.Id, o =>
            {
                o.FailureReason = ex.Message;
                o.Phase = TransferPhase.Failed;
            });
        }
        finally
        {
            // Remove returns false when CancelAsync or CancelAll has already taken and disposed
            // this source, so it is never disposed twice.
            if (_running.Remove(op.Id, out var slot))
            {
                slot.Dispose();
            }
        }

        // Runs on every outcome, including failure and cancellation, because a partial local
        // transfer may already have written entries.
        RaiseFoldersChanged(LocalAffected(sources, destinationSri, verb));
    }

    private static IReadOnlySet<string> LocalAffected(
        IReadOnlyList<Sri.Parts> sources,
        string destinationSri,
        TransferVerb verb)
    {
        // The destination always changes. A move also empties the source parents, so those folders
        // are added too. A source with no parent path adds nothing.
        var affected = new HashSet<string> { destinationSri };
        if (verb == TransferVerb.Move)
        {
            foreach (var source in sources)
            {
                var parent = Sri.ParentPath(source.Path);
                if (parent is not null)
                {
                    affected.Add(Sri.Urn(source.AgentId, parent));
                }
            }
        }

        return affected;
    }

    // MARK: - Remote

    private async Task DispatchRemoteAsync(
        IReadOnlyList<ProxyTransferSource> carried,
        Guid sourceAgentId,
        Guid destinationAgentId,
        string destination,
        TransferVerb verb)
    {
        var sources = carried.Select(source => source.Sri).ToList();
        // The operation is registered before the create call, so a create error or exception still
        // leaves a Failed row the user can see.
        var op = _store.Register(TransferKind.Remote, verb, sources.Count);
        op.SourceAgentId = sourceAgentId;
        op.DestinationAgentId = destinationAgentId;

        Guid initializingJobId;
        InitOutcome initial;
        CancellationTokenSource cts;

        // The token is registered before the create call, so a cancel that comes while the
        // create is awaited finds the slot and cancels it.
        cts = new CancellationTokenSource();
        var ct = cts.Token;
        _running[op.Id] = cts;

        try
        {
            var attrs = new JobCreateAttrs
            {
                JobTypeCreateAttrs = new JobTypeCreateAttrs
                {
                    Transfer = new TransferCreateAttrs
                    {
                        SourceAgentId = sourceAgentId,
                        Destination = destination,
                    },
                },
                EntrySourcePaths = sources,
                Initiator = JobInitiator.App,
            };

            // Per-entry placement: the re-rooted relative path each carried
            // entry lands at. Only entries that carry one are sent.
            var placements = carried
                .Where(source => source.HasPlacement)
                .Select(source => new EntryPlacement
                {
                    Sri = source.Sri,
                    RelativePath = source.Placement,
                })
                .ToList();
            if (placements.Count > 0)
            {
                attrs.EntryPlacements = placements;
            }

            IxdalorLog.Info(
                LogCategory,
                $"transfer create: dest={destination} sources=["
                + $"{string.Join(" | ", sources)}]",
                nameof(DispatchRemoteAsync));
            var createResult = await IxdalorGraphQL.Client.CreateTransferJob.ExecuteAsync(attrs);
            var errors = createResult.Errors;
            if (errors is { Count: > 0 })
            {
                IxdalorLog.Warn(LogCategory, $"CreateTransferJob failed: {errors[0].Message}", nameof(DispatchRemoteAsync));
                _store.Update(op.Id, o =>
                {
                    o.FailureReason = errors[0].Message;
                    o.Phase = TransferPhase.Failed;
                });
                if (_running.Remove(op.Id, out var createSlot))
                {
                    createSlot.Dispose();
                }
                return;
            }

            // Reached only when there are no errors, which is assumed here to mean Data is
            // present. The Create2 state decides between running, pending, failed or limit.
            var created = createResult.Data!.Jobs.Create2;
            initializingJobId = created.Id;
            initial = InterpretCreate2State(created.State);
            IxdalorLog.Info(
                LogCategory,
                $"CreateTransferJob ok: initId={initializingJobId} files={sources.Count} state={initial.GetType().Name}",
                nameof(DispatchRemoteAsync));
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"CreateTransferJob raised: {ex.Message}", nameof(DispatchRemoteAsync));
            _store.Update(op.Id, o =>
            {
                o.FailureReason = ex.Message;
                o.Phase = TransferPhase.Failed;
            });
            if (_running.Remove(op.Id, out var raisedSlot))
            {
                raisedSlot.Dispose();
            }
            return;
        }

        // The job is created — kick an in-flight fetch now rather than
        // waiting for the initialization poll to surface it.
        _inFlight.Kick();
        JobStarted?.Invoke();

        try
        {
            // A cancel that came while the create was awaited has only marked the row; the
            // created job is cancelled here once its real id is known.
            if (ct.IsCancellationRequested)
            {
                var cancelJobId = await ResolveJobIdAfterCancelAsync(initial, initializingJobId);
                if (cancelJobId is { } cid)
                {
                    _store.Update(op.Id, o => o.JobId = cid);
                    await CancelAsync(op.Id);
                }
                return;
            }

            if (initial is InitOutcome.Failed failed)
            {
                IxdalorLog.Warn(LogCategory, $"transfer create returned failed: {failed.Message} (error={failed.Error}, reason={failed.Reason})", nameof(DispatchRemoteAsync));
                _store.Update(op.Id, o =>
                {
                    o.FailureReason = failed.Message;
                    o.Phase = TransferPhase.Failed;
                });
                return;
            }

            if (initial is InitOutcome.LimitExceeded over)
            {
                IxdalorLog.Info(LogCategory, $"transfer create rejected — over {over.Kind} allowance: jobSize={over.JobSize} quota={over.Quota}", nameof(DispatchRemoteAsync));
                _store.Update(op.Id, o =>
                {
                    o.FailureReason = LimitFailureReason(over.Kind);
                    o.Phase = TransferPhase.Failed;
                });
                TransferLimitExceeded?.Invoke(new TransferLimitInfo(over.JobSize, over.Quota, over.Kind));
                return;
            }

            // A Running create result skips the initialization poll altogether. Pending and None
            // outcomes go through PollInitializingThenJobAsync.
            if (initial is InitOutcome.Running running)
            {
                // Apply the same snapshot the create result carried BEFORE the
                // first await, so the optimistic row renders the real
                // status/percent instead of a guessed first state.
                _store.Update(op.Id, o =>
                {
                    o.JobId = running.JobId;
                    ApplyJob(o, running.Status, running.TotalSizeBytes, running.BytesCompleted, running.BytesTotal, running.Eta);
                });
                if (IsTerminal(running.Status))
                {
                    // A job that is already terminal at create-ack time never
                    // enters the poll loop, so refresh the destination here the
                    // same way the poll loop does for a terminal job.
                    var createEnumStatus = running.Status;
                    // Only a successful finish refreshes the destination. Failed and Canceled jobs
                    // raise no folder change.
                    if (createEnumStatus is JobStatus.Completed or JobStatus.Verified)
                    {
                        RaiseFoldersChanged(new HashSet<string> { destination });
                    }
                    return;
                }
                await PollJobAsync(op.Id, running.JobId, destination, cts.Token);
                return;
            }

            await PollInitializingThenJobAsync(op.Id, initializingJobId, destination, cts.Token);
        }
        finally
        {
            if (_running.Remove(op.Id, out var slot))
            {
                slot.Dispose();
            }
            // Re-classify promptly on terminal state without waiting for the
            // next cadence tick.
            _inFlight.Kick();
        }
    }

    private async Task PollInitializingThenJobAsync(
        Guid operationId,
        Guid initializingJobId,
        string destination,
        CancellationToken ct)
    {
        Guid? jobId = null;
        var pollsWithoutState = 0;
        string? lastError = null;

        while (!ct.IsCancellationRequested && jobId is null)
        {
            try
            {
                // The delay comes before the first fetch because the create result has just
                // reported a non-running state, so an immediate re-query would add nothing.
                await Task.Delay(InitPollInterval, ct);
            }
            catch (OperationCanceledException)
            {
                return;
            }

            var outcome = await FetchInitializingStateAsync(initializingJobId);
            // Cancellation can arrive while the fetch is awaited. Writing this outcome to the
            // store afterwards would overwrite the Cancelled phase that CancelAsync has already
            // set.
            if (ct.IsCancellationRequested)
            {
                return;
            }

            switch (outcome)
            {
            case InitOutcome.Failed failed:
                IxdalorLog.Warn(LogCategory, $"transfer init failed: {failed.Message} (error={failed.Error}, reason={failed.Reason})", nameof(PollInitializingThenJobAsync));
                _store.Update(operationId, o =>
                {
                    o.FailureReason = failed.Message;
                    o.Phase = TransferPhase.Failed;
                });
                return;
            case InitOutcome.LimitExceeded over:
                IxdalorLog.Info(LogCategory, $"transfer init rejected — over {over.Kind} allowance: jobSize={over.JobSize} quota={over.Quota}", nameof(PollInitializingThenJobAsync));
                _store.Update(operationId, o =>
                {
                    o.FailureReason = LimitFailureReason(over.Kind);
                    o.Phase = TransferPhase.Failed;
                });
                TransferLimitExceeded?.Invoke(new TransferLimitInfo(over.JobSize, over.Quota, over.Kind));
                return;
            case InitOutcome.Running running:
                jobId = running.JobId;
                // Same seed as the create-ack path: never let the optimistic
                // row display a guessed first state.
                _store.Update(operationId, o =>
                {
                    o.JobId = running.JobId;
                    ApplyJob(o, running.Status, running.TotalSizeBytes, running.BytesCompleted, running.BytesTotal, running.Eta);
                });
                // The loop condition sees jobId set and exits, and control passes to PollJobAsync.
                // The first real-job poll waits a full JobPollInterval after this seed.
                continue;
            case InitOutcome.Pending:
                // A Pending answer proves the initializing job exists, so the give-up counter
                // restarts. A job that stays pending is therefore tracked for as long as it keeps
                // answering.
                pollsWithoutState = 0;
                _store.Update(operationId, o => o.Phase = TransferPhase.Initiating);
                continue;
            // A None without a message only counts toward the limit. A message is kept, so the
            // final failure shows the last error seen instead of the generic text.
            case InitOutcome.None { Message: { } message }:
                lastError = message;
                break;
            }

            pollsWithoutState++;
            // Reached only for None outcomes: Running exits the loop via jobId, Pending resets and
            // continues, and Failed/LimitExceeded return. With InitPollInterval at one second and
            // a limit of 10, about ten seconds without any state ends the transfer as failed.
            if (pollsWithoutState >= MaxInitPollsWithoutState)
            {
                IxdalorLog.Warn(
                    LogCategory,
                    $"transfer init: no state after {pollsWithoutState} polls (initId={initializingJobId}) — giving up",
                    nameof(PollInitializingThenJobAsync));
                _store.Update(operationId, o =>
                {
                    // lastError holds the most recent message from a None outcome, or null if
                    // every miss carried no message.
                    o.FailureReason = lastError ?? "Couldn't track the transfer job.";
                    o.Phase = TransferPhase.Failed;
                });
                return;
            }
        }

        if (jobId is { } id)
        {
            await PollJobAsync(operationId, id, destination, ct);
        }
    }

    private static async Task<Guid?> ResolveJobIdAfterCancelAsync(InitOutcome initial, Guid initializingJobId)
    {
        var outcome = initial;
        var misses = 0;
        while (true)
        {
            switch (outcome)
            {
            case InitOutcome.Running running:
                return running.JobId;
            case InitOutcome.Failed or InitOutcome.LimitExceeded:
                return null;
            case InitOutcome.Pending:
                misses = 0;
                break;
            default:
                if (++misses >= MaxInitPollsWithoutState)
                {
                    return null;
                }
                break;
            }

            await Task.Delay(InitPollInterval);
            outcome = await FetchInitializingStateAsync(initializingJobId);
        }
    }

    private async Task PollJobAsync(
        Guid operationId,
        Guid jobId,
        string destination,
        CancellationToken ct)
    {
        while (!ct.IsCancellationRequested)
        {
            try
            {
                await Task.Delay(JobPollInterval, ct);
            }
            catch (OperationCanceledException)
            {
                break;
            }

            var snapshot = await FetchJobSnapshotAsync(jobId);
            // Same check as in the init loop. A snapshot that arrives after a cancel must not turn
            // a Cancelled row back to Active or Completed.
            if (ct.IsCancellationRequested)
            {
                return;
            }

            // A null snapshot (no job row, or a raised fetch) is skipped and polling goes on. This
            // loop has no give-up limit and ends only on a terminal status or cancellation.
            if (snapshot is not null)
            {
                _store.Update(
                    operationId,
                    o => ApplyJob(o, snapshot.Status, snapshot.TotalSizeBytes, snapshot.BytesCompleted, snapshot.BytesTotal, snapshot.Eta));

                if (IsTerminal(snapshot.Status))
                {
                    IxdalorLog.Info(LogCategory, $"transfer job terminal: jobId={jobId} status={snapshot.Status}", nameof(PollJobAsync));
                    if (snapshot.Status is JobStatus.Completed or JobStatus.Verified)
                    {
                        RaiseFoldersChanged(new HashSet<string> { destination });
                    }
                    return;
                }
            }
        }
    }

    // MARK: - State fetchers

    private static async Task<InitOutcome> FetchInitializingStateAsync(Guid id)
    {
        try
        {
            var result = await IxdalorGraphQL.Client.InitializingJobStatus.ExecuteAsync(id);
            var errors = result.Errors;
            if (errors is { Count: > 0 })
            {
                IxdalorLog.Warn(LogCategory, $"InitializingJobStatus errors: {errors[0].Message}", nameof(FetchInitializingStateAsync));
                // GraphQL errors are treated as no state yet, not as a failure, so they count
                // toward the give-up limit and are not final.
                return new InitOutcome.None(errors[0].Message);
            }

            return InterpretInitJobState(result.Data?.InitializingJob.State);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"InitializingJobStatus raised: {ex.Message}", nameof(FetchInitializingStateAsync));
            return new InitOutcome.None(ex.Message);
        }
    }

    /// <summary>Maps the create result's state union (Job / Failed / Pending)
    /// to an outcome. Same union as InitializingJobStatus.</summary>
    private static InitOutcome InterpretCreate2State(ICreateTransferJob_Jobs_Create2_State state) => state switch
    {
        ICreateTransferJob_Jobs_Create2_State_Job job => new InitOutcome.Running(
            job.Id,
            job.Status,
            job.TotalSizeBytes,
            job.Progress?.BytesCompleted,
            job.Progress?.BytesTotal,
            job.Progress?.EstRemainingTimeSeconds),
        ICreateTransferJob_Jobs_Create2_State_InitializingJobFailed failed
            => InterpretFailed(failed.Error, failed.Reason, failed.Message, failed.TransferLimit?.JobSize, failed.TransferLimit?.Quota),
        ICreateTransferJob_Jobs_Create2_State_InitializingJobPending => new InitOutcome.Pending(),
        _ => new InitOutcome.None()
    };

    /// <summary>Maps the initializing job's state union (Job / Failed / Pending)
    /// to an outcome. Same union as Jobs.Create2 (above).</summary>
    private static InitOutcome InterpretInitJobState(IInitializingJobStatus_InitializingJob_State? state) => state switch
    {
        IInitializingJobStatus_InitializingJob_State_Job job => new InitOutcome.Running(
            job.Id,
            job.Status,
            job.TotalSizeBytes,
            job.Progress?.BytesCompleted,
            job.Progress?.BytesTotal,
            job.Progress?.EstRemainingTimeSeconds),
        IInitializingJobStatus_InitializingJob_State_InitializingJobFailed failed => InterpretFailed(
            failed.Error, failed.Reason, failed.Message, failed.TransferLimit?.JobSize, failed.TransferLimit?.Quota),
        IInitializingJobStatus_InitializingJob_State_InitializingJobPending => new InitOutcome.Pending(),
        _ => new InitOutcome.None()
    };

    private static async Task<JobSnapshot?> FetchJobSnapshotAsync(Guid id)
    {
        try
        {
            var result = await IxdalorGraphQL.Client.JobStatus.ExecuteAsync(id);
            var job = result.Data?.Job;
            if (job is null)
            {
                // A missing job row looks the same as a transport failure: the caller just polls
                // again.
                return null;
            }

            return new JobSnapshot(job.Status, job.TotalSizeBytes, job.Progress?.BytesCompleted, job.Progress?.BytesTotal, job.Progress?.EstRemainingTimeSeconds);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"JobStatus raised: {ex.Message}", nameof(FetchJobSnapshotAsync));
            return null;
        }
    }

    private static void ApplyJob(TransferOperation op, JobStatus status, long totalSizeBytes, long? bytesCompleted, long? bytesTotal, int? eta)
    {
        op.TotalBytes = totalSizeBytes;
        switch (status)
        {
        case JobStatus.Completed or JobStatus.Verified:
            op.Phase = TransferPhase.Completed;
            break;
        case JobStatus.Failed:
            // A job reporting Failed carries no server message here, so a fixed reason replaces
            // any earlier one.
            op.FailureReason = "Transfer failed";
            op.Phase = TransferPhase.Failed;
            break;
        case JobStatus.Canceled:
            op.Phase = TransferPhase.Cancelled;
            break;
        default:
            // Percent and ETA are updated only when the total is positive and a completed count is
            // present, which avoids dividing by zero. Otherwise the previous values stay. For
            // example, 25 of 200 bytes gives 0.125.
            if (bytesTotal is { } total && total > 0 && bytesCompleted is { } completed)
            {
                op.Percent = (double)completed / total;
                op.SecondsRemaining = eta;
            }
            op.Phase = TransferPhase.Active;
            break;
        }
    }

    private static bool IsTerminal(JobStatus status) =>
        status is JobStatus.Completed or JobStatus.Failed or JobStatus.Canceled or JobStatus.Verified;

    /// <summary>
    /// Raises <see cref="FoldersChanged"/> with the folder SRIs whose listings
    /// may have changed; an empty set raises nothing.
    /// </summary>
    private void RaiseFoldersChanged(IReadOnlySet<string> sris)
    {
        // Keeps listeners from being called with nothing to refresh.
        if (sris.Count == 0)
        {
            return;
        }
        FoldersChanged?.Invoke(sris);
    }

    // MARK: - Move-from-remote confirm + conflict

    private async Task<bool> ConfirmCopyInsteadOfMoveAsync(int fileCount, XamlRoot xamlRoot)
    {
        var what = fileCount == 1 ? "This item" : $"These {fileCount} items";
        var dialog = new ContentDialog
        {
            Title = "Copy files and folders?",
            Content = $"{what} will be copied to the other computer. The originals stay where they are.\n\nTIP: Hold the Ctrl key while dragging to copy without this alert.",
            PrimaryButtonText = "Copy",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = xamlRoot,
        };
        try
        {
            var result = await dialog.ShowAsync();
            return result == ContentDialogResult.Primary;
        }
        catch
        {
            return false;
        }
    }

    private async Task<ConflictResolution> ResolveConflictAsync(string name, XamlRoot xamlRoot)
    {
        var dialog = new ContentDialog
        {
            Title = "An item with that name already exists",
            Content = $"“{name}” already exists in the destination.",
            PrimaryButtonText = "Replace",
            SecondaryButtonText = "Keep Both",
            CloseButtonText = "Stop",
            DefaultButton = ContentDialogButton.Secondary,
            XamlRoot = xamlRoot,
        };
        try
        {
            var result = await dialog.ShowAsync();
            return result switch
            {
                ContentDialogResult.Primary => ConflictResolution.Replace,
                ContentDialogResult.Secondary => ConflictResolution.KeepBoth,
                _ => ConflictResolution.Stop,
            };
        }
        catch
        {
            return ConflictResolution.Stop;
        }
    }

    // MARK: - Relay/quota failure handling

    /// <summary>
    /// Classify an initialization failure: a limit refusal when both numbers
    /// are present (relay when the reason is RELAY_TRANSFER_LIMIT_EXCEEDED,
    /// monthly quota otherwise), else a generic failure carrying the message
    /// (or the error tag when there is no message).
    /// </summary>
    private static InitOutcome InterpretFailed(string? error, JobFailureReason? reason, string? message, long? jobSize, long? quota)
    {
        // A limit refusal needs both numbers. With only one present, the result falls through to a
        // generic failure.
        if (jobSize is { } size && quota is { } allowed)
        {
            return new InitOutcome.LimitExceeded(
                size,
                allowed,
                reason == JobFailureReason.RelayTransferLimitExceeded
                    ? TransferLimitKind.Relay
                    : TransferLimitKind.Plan);
        }
        // The message is preferred and the error tag is the fallback. The tag is assumed to be
        // present whenever the message is missing.
        return new InitOutcome.Failed(message ?? error!, error, reason);
    }

    private static string LimitFailureReason(TransferLimitKind kind) => kind switch
    {
        TransferLimitKind.Relay => "Transfer is too large for the relay.",
        _ => "Transfer exceeds your monthly limit.",
    };
}
