using System.Collections.Immutable;
using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Features.Comments.Core;

namespace Ixdalor.Features.Comments;

/// <summary>
/// The comments UI's view-model: the selected target's snapshot with its hash status,
/// the selected bubble, the focused annotation, loading/refetch/error states, and the
/// debounced read-tracking. Writes go through the API and patch the prior snapshot on success.
/// </summary>
public sealed partial class CommentsSession : ObservableObject
{
    private const string LogCategory = "Comments";

    private readonly ICommentsApi _api;
    private readonly Func<Guid?> _currentUserId;
    private readonly CommentsLifecycle _lifecycle = new();
    private readonly MarkSeenBatcher _batcher = new();

    public bool GatesOnHash { get; set; } = true;

    // The selected target. Agent id + remote path pin the fetch; SRI pins freshness.
    private Guid? _selectedAgentId;
    private string? _selectedPath;
    private CancellationTokenSource? _fetchCts;
    private CancellationTokenSource? _dwellCts;
    private CancellationTokenSource? _pollCts;
    private CancellationTokenSource? _requestCts;
    private CancellationTokenSource? _flushCts;

    private LoadState<EntryCommentsSnapshot>? _state;
    private HashSet<Guid>? _alreadySeenCache;
    private Guid? _selectedCommentId;

    public CommentsSession(ICommentsApi api, Func<Guid?> currentUserId)
    {
        _api = api;
        _currentUserId = currentUserId;
    }

    public LoadState<EntryCommentsSnapshot>? State
    {
        get => _state;
        private set
        {
            if (SetProperty(ref _state, value))
            {
                // The seen-cache is derived from the snapshot: a new snapshot invalidates
                // it, and a frame's report must consult one derived from THAT snapshot.
                _alreadySeenCache = null;
                // Snapshot, the unread badge and SelectedAnnotation are all derived from State, so
                // each is re-raised whenever the state object changes.
                OnPropertyChanged(nameof(Snapshot));
                // UnreadCount and LocallySeen are computed properties; nothing raises their change
                // except NotifyBadge.
                NotifyBadge();
                OnPropertyChanged(nameof(SelectedAnnotation));
            }
        }
    }

    public EntryCommentsSnapshot? Snapshot => State?.Data;

    // --- Selection ---

    [ObservableProperty] public partial string? SelectedSri { get; set; }

    /// <summary>The selected file's name — the tray header's subject.</summary>
    [ObservableProperty] public partial string? SelectedEntryName { get; set; }

    /// <summary>
    /// The selected entry's online state: <c>true</c> online, <c>false</c> sleeping,
    /// <c>null</c> unknown. Carried on selection rather than derived.
    /// </summary>
    [ObservableProperty] public partial bool? SelectedEntryIsOnline { get; set; }

    /// <summary>
    /// The last hash-status observation; <c>null</c> until one has reported.
    /// </summary>
    [ObservableProperty] public partial FileHashStatus? HashStatus { get; set; }

    /// <summary>Selected comment bubble — the focused annotation's owner.</summary>
    public Guid? SelectedCommentId
    {
        get => _selectedCommentId;
        private set
        {
            if (SetProperty(ref _selectedCommentId, value)) OnPropertyChanged(nameof(SelectedAnnotation));
        }
    }

    /// <summary>The annotation draft card, present only while the compose form is open.</summary>
    [ObservableProperty]
    public partial AnnotationDraft? AnnotationDraft { get; set; }

    /// <summary>
    /// The range preview bar in the open compose form — created only when the range
    /// toggle is switched on. <c>null</c> is a timestamp comment.
    /// </summary>
    [ObservableProperty]
    public partial ComposingMarker? ComposingMarker { get; set; }

    public Guid? ViewerId => _currentUserId();
    public int UnreadCount => UnreadBadge.UnreadCount(Snapshot?.Threads ?? [], ViewerId, _batcher.LocallySeen);

    /// <summary>Receipts the local client has already shown as "seen".</summary>
    public IReadOnlySet<Guid> LocallySeen => _batcher.LocallySeen;

    /// <summary>
    /// Select the comments target. A folder, the parent row, or nothing deselects.
    /// Reselecting the same file crosses no boundary: its snapshot outlives the selection.
    /// </summary>
    public void SelectionChanged(FolderEntry? entry, bool? isOnline = null)
    {
        var sri = entry is { IsNavigableFolder: false } ? entry.AddressableSri : null;
        if (sri is null)
        {
            Deselect();
            return;
        }

        // Reselecting the same file only refreshes the row's name and presence; fetches, drafts
        // and pending receipts carry on.
        if (sri == SelectedSri)
        {
            // Refresh the presence from this browse snapshot's row.
            SelectedEntryName = entry!.Name;
            SelectedEntryIsOnline = isOnline;
            return;
        }

        // A different file: flush the old receipts at teardown time, then start the new
        // target from zero — the debounce never runs across the boundary and the dedup
        // cache does not carry over.
        CancelAllWork();
        // The teardown flush reads SelectedSri, so it must run before the new sri is assigned;
        // otherwise the old receipts would be posted against the new file.
        FlushSeenReceiptsNow("selection change");
        // Reset only after the flush has taken its batch, or the pending receipts would be dropped
        // instead of sent.
        _batcher.Reset();

        SelectedSri = sri;
        // The entry's own agent id comes first; parsing the sri is the fallback. The path is the
        // other way round: the sri's path comes first and the entry's path is the fallback.
        _selectedAgentId = entry!.AgentId ?? Sri.TryParse(sri)?.AgentId;
        _selectedPath = Sri.TryParse(sri)?.Path ?? entry.Path;
        SelectedEntryName = entry.Name;
        SelectedEntryIsOnline = isOnline;
        SelectedCommentId = null;
        AnnotationDraft = null;
        ComposingMarker = null;
        HashStatus = null;
        // Set State to Loading before the lifecycle's Selected event, so the fetch it triggers
        // finds no prior snapshot and stays Loading instead of Refetching the old file's threads.
        State = LoadState<EntryCommentsSnapshot>.Loading();

        Perform(_lifecycle.Handle(new CommentsLifecycle.Event.Selected(sri)));
    }

    /// <summary>Refetch after a comment-channel invalidation.</summary>
    public void Refetch()
        => Perform(_lifecycle.Handle(new CommentsLifecycle.Event.RefetchRequested()));

    public void ToggleCommentSelection(Guid commentId)
    {
        // While a draft is open, the selection stays where it is, because the draft owns focus.
        if (AnnotationDraft is not null) return; // no selection changes while annotating
        SelectedCommentId = SelectedCommentId == commentId ? null : commentId;
    }

    public void ClearCommentSelection() => SelectedCommentId = null;

    // --- Annotation draft ---

    public void BeginAnnotationDraft()
    {
        if (AnnotationDraft is not null) return;
        // Clearing the selection also clears SelectedAnnotation, so the playhead stops showing the
        // old comment's drawing.
        SelectedCommentId = null; // focus leaves the outgoing comment — its bubble highlight goes with it
        AnnotationDraft = new AnnotationDraft();
    }

    public void DiscardAnnotationDraft() => AnnotationDraft = null;

    /// <summary>
    /// Drop a range preview bar around the playhead: the toggle's off→on path.
    /// No-ops while one is already held.
    /// </summary>
    public void DropComposingMarker(int milliseconds, bool tracksPlayback = false)
    {
        if (ComposingMarker is not null) return;
        ComposingMarker = new ComposingMarker(milliseconds, tracksPlayback);
    }

    /// <summary>Stretch the range by the + button's step.</summary>
    public void ExtendComposingMarker(int milliseconds)
    {
        ComposingMarker?.Extend(milliseconds);
        // Extend mutates the marker in place, so the reference does not change and the setter
        // raises no change; the notification is sent by hand. The same applies to the two methods
        // below.
        OnPropertyChanged(nameof(ComposingMarker));
    }

    /// <summary>Move the range's start.</summary>
    public void MoveComposingMarkerStart(int milliseconds)
    {
        ComposingMarker?.MoveStart(milliseconds);
        OnPropertyChanged(nameof(ComposingMarker));
    }

    /// <summary>Let the range bar follow playback.</summary>
    public void EnableComposingMarkerPlaybackTracking()
    {
        ComposingMarker?.EnablePlaybackTracking();
        OnPropertyChanged(nameof(ComposingMarker));
    }

    /// <summary>Drop the range preview bar.</summary>
    public void DiscardComposingMarker() => ComposingMarker = null;

    // --- Compose focus ---

    /// <summary>
    /// Whether the sidebar composer's input owns keyboard focus. Reported by the
    /// input view's focus enter/exit.
    /// </summary>
    [ObservableProperty]
    public partial bool ComposerInputFocused { get; set; }

    public void SetComposerInputFocused(bool focused) => ComposerInputFocused = focused;

    /// <summary>The in-progress compose intent, or <c>null</c> when not composing.</summary>
    [ObservableProperty]
    public partial ComposeIntent? ActiveComposeIntent { get; set; }

    /// <summary>
    /// Start a compose intent. Returns false when one is already in flight.
    /// </summary>
    public bool BeginCompose(bool returnsFocusToPlayer)
    {
        // Only one compose intent at a time; a second Begin returns false and leaves the first one
        // in place.
        if (ActiveComposeIntent is not null) return false;
        ActiveComposeIntent = new ComposeIntent(returnsFocusToPlayer);
        return true;
    }

    /// <summary>Leave the compose intent — terminal success or failure both clear it (no sticky state).</summary>
    public ComposeIntent? EndCompose()
    {
        var intent = ActiveComposeIntent;
        ActiveComposeIntent = null;
        return intent;
    }

    /// <summary>Whether playback was paused for a compose and should resume afterwards.</summary>
    [ObservableProperty]
    public partial bool PausedForComposeResume { get; set; }

    public void SetPausedForComposeResume(bool resume) => PausedForComposeResume = resume;

    /// <summary>
    /// The focused comment's annotation envelope, for the viewer to project onto the
    /// playhead; <c>null</c> when no comment is selected or it carries none.
    /// </summary>
    public AnnotationEnvelope? SelectedAnnotation
    {
        get
        {
            if (SelectedCommentId is not { } id) return null;
            return Snapshot?.Threads
                .SelectMany(t => t.AllComments)
                .FirstOrDefault(c => c.Id == id)
                ?.Annotations;
        }
    }

    // --- Writes (patch the prior snapshot on each response) ---

    /// <summary>Resolve or reopen a comment. On failure the prior snapshot is left untouched.</summary>
    public async Task SetResolvedAsync(bool resolved, Guid messageId)
    {
        try
        {
            var updated = await _api.SetResolvedAsync(messageId, resolved, SelectedSri);
            ApplySnapshotEdit(s => s.ReplacingComment(updated));
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"SetResolved({messageId}) failed: {ex.Message}");
        }
    }

    /// <summary>True on success; on failure the reply box keeps its draft.</summary>
    public async Task<bool> CreateReplyAsync(Guid parentId, IReadOnlyList<CommentBlock> blocks)
    {
        try
        {
            var created = await _api.CreateReplyAsync(parentId, SelectedSri, blocks);
            ApplySnapshotEdit(s => s.AppendingReply(created));
            return true;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"CreateReply({parentId}) failed: {ex.Message}");
            return false;
        }
    }

    /// <summary>
    /// Update the comment. <paramref name="annotations"/> defaults to
    /// <see cref="CommentAnnotationsUpdate.Keep"/> — a plain body edit leaves the
    /// annotations untouched. True on success.
    /// </summary>
    public async Task<bool> UpdateCommentAsync(Guid messageId, IReadOnlyList<CommentBlock> richText,
        CommentAnnotationsUpdate? annotations = null)
    {
        // A null argument means keep the annotations, so a text-only edit never clears the
        // drawing.
        annotations ??= new CommentAnnotationsUpdate.Keep();
        try
        {
            var updated = await _api.UpdateCommentAsync(messageId, richText, annotations);
            ApplySnapshotEdit(s => s.ReplacingComment(updated));
            return true;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"UpdateComment({messageId}) failed: {ex.Message}");
            return false;
        }
    }

    public async Task DeleteCommentAsync(Guid messageId)
    {
        try
        {
            await _api.DeleteCommentAsync(messageId);
            ApplySnapshotEdit(s => s.RemovingComment(messageId));
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"DeleteComment({messageId}) failed: {ex.Message}");
        }
    }

    /// <summary>The id of the root comment most recently inserted by <see cref="InsertCreatedComment"/>.</summary>
    [ObservableProperty] public partial Guid? LastCreatedRootId { get; set; }

    /// <summary>
    /// Insert the freshly-posted root comment into the loaded snapshot immediately,
    /// rather than waiting for the next fetch.
    /// </summary>
    public void InsertCreatedComment(Comment root)
    {
        // The new root is appended as a Current thread with no replies, so it shows before the
        // next fetch brings the server's copy.
        ApplySnapshotEdit(snapshot => new EntryCommentsSnapshot(
            snapshot.Sri, snapshot.HashStatus,
            snapshot.Threads.Append(new CommentThread(
                root, CommentCurrencyStatus.Current, EquatableArray<Comment>.Empty)).ToArray()));
        LastCreatedRootId = root.Id;
    }

    /// <summary>Apply a snapshot transform to whatever state is current, keeping its phase.</summary>
    private void ApplySnapshotEdit(Func<EntryCommentsSnapshot, EntryCommentsSnapshot> edit)
    {
        // Edits only apply when a snapshot is loaded; during a plain Loading or with no state the
        // edit is dropped. The phase is kept, so an edit during a refetch stays Refetching.
        if (State is not { Data: { } snapshot } current) return;

        State = current.Phase switch
        {
            LoadPhase.Success => LoadState<EntryCommentsSnapshot>.Success(edit(snapshot)),
            LoadPhase.Refetching => LoadState<EntryCommentsSnapshot>.Refetching(edit(snapshot)),
            LoadPhase.Failure => LoadState<EntryCommentsSnapshot>.Failure(current.Error ?? "", edit(snapshot)),
            _ => current
        };
    }

    // --- Read-tracking (debounced, flushed on boundaries) ---

    /// <summary>
    /// Feed the receipts currently rendered in the open tray — locally-unseen, other
    /// users' comments only (the tray's verdict predicate, which excludes own comments
    /// and comments with any receipt, decides what is fed here).
    /// </summary>
    public void ReportRendered(IEnumerable<Guid> messageIds)
    {
        if (ViewerId is not { } viewerId) return;

        // The cache is rebuilt lazily once per snapshot; the State setter clears it, so every
        // report checks against the snapshot currently shown.
        var alreadySeen = _alreadySeenCache ??= CacheAlreadySeen(viewerId);

        // Both triggers refresh the badge first so the count drops locally before the server
        // confirms; any other result means nothing new was queued.
        switch (_batcher.ReportRendered(messageIds, alreadySeen))
        {
            case MarkSeenBatcher.FlushTrigger.Schedule:
                NotifyBadge();
                ScheduleFlush();
                break;
            case MarkSeenBatcher.FlushTrigger.Immediate:
                NotifyBadge();
                _ = FlushSeenReceiptsAsync();
                break;
        }
    }

    /// <summary>
    /// Own comments count as already seen, so they never add a receipt or an unread badge.
    /// </summary>
    private HashSet<Guid> CacheAlreadySeen(Guid viewerId) => _alreadySeenCache =
    [
        .. (Snapshot?.Threads ?? [])
            .SelectMany(t => t.AllComments)
            .Where(c => c.IsSeenBy(viewerId) || c.CreatedById == viewerId)
            .Select(c => c.Id)
    ];

    // The debounce is cancellable and restartable per flush: each received comment
    // re-debounces and re-flushes the merged set.
    private void ScheduleFlush()
    {
        _flushCts?.Cancel();
        var cts = _flushCts = new CancellationTokenSource();
        _ = ScheduleFlushAsync(cts.Token);
    }

    private async Task ScheduleFlushAsync(CancellationToken token)
    {
        try { await Task.Delay(MarkSeenBatcher.FlushDelay, token); }
        catch (OperationCanceledException) { return; }

        // Covers a cancel that lands just as the delay completes, when Task.Delay finished without
        // throwing.
        if (token.IsCancellationRequested) return;
        await FlushSeenReceiptsAsync();
    }

    private async Task FlushSeenReceiptsAsync()
    {
        // Cancels any pending debounce, because this flush takes the merged set now; an immediate
        // trigger and a scheduled one would otherwise send twice.
        _flushCts?.Cancel();
        _flushCts = null;

        var flushingSri = SelectedSri;
        var batch = _batcher.BeginFlush();
        if (batch.Count == 0) return;

        try
        {
            await _api.MarkSeenAsync(batch, flushingSri);

            // A confirmation for a target since navigated away from must not be applied
            // to the new target's state: the dedup cache belongs to the new target.
            if (SelectedSri != flushingSri) return;

            _batcher.FlushSucceeded(batch);
            NotifyBadge();
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"MarkSeen flush of {batch.Count} failed: {ex.Message}");

            // Requeueing the failed batch into a batcher that was reset for a new file would mark
            // the old file's comments on the new one.
            if (SelectedSri != flushingSri) return; // navigated: cache and pending already reset

            _batcher.FlushFailed(batch);
            NotifyBadge();
            // A failed batch is handed back to the batcher, and a new debounce starts only if
            // anything is left to send, so a lasting outage does not loop without pause.
            if (_batcher.HasPendingWork) ScheduleFlush(); // retry on the next flush
        }
    }

    // A boundary flush is un-awaited.
    private void FlushSeenReceiptsNow(string reason)
    {
        var batch = _batcher.BeginFlush();
        // Without a selected target there is no sri to post against, so the batch taken here is
        // dropped.
        if (batch.Count == 0 || SelectedSri is not { } sri) return;

        // The API and batch are captured locally so the background post does not depend on session
        // fields that the caller resets right after.
        var api = _api;
        _ = Task.Run(async () =>
        {
            try { await api.MarkSeenAsync(batch, sri); }
            catch (Exception ex)
            {
                IxdalorLog.Warn(LogCategory, $"MarkSeen teardown flush ({reason}) failed: {ex.Message}");
            }
        });
    }

    /// <summary>Closing the tray flushes pending read-tracking at teardown time.</summary>
    public void Teardown() => Deselect();

    private void Deselect()
    {
        // Deselecting with nothing selected does nothing, so a repeated Teardown sends no flush.
        if (SelectedSri is null) return;
        CancelAllWork();
        FlushSeenReceiptsNow("deselect");
        _batcher.Reset();

        // The lifecycle's effects are ignored here, because after a deselect nothing should be
        // scheduled.
        _lifecycle.Handle(new CommentsLifecycle.Event.Deselected());
        SelectedSri = null;
        _selectedAgentId = null;
        _selectedPath = null;
        SelectedEntryName = null;
        SelectedEntryIsOnline = null;
        SelectedCommentId = null;
        AnnotationDraft = null;
        ComposingMarker = null;
        HashStatus = null;
        State = null;
    }

    // --- Comment-status lifecycle driver ---

    private void Handle(CommentsLifecycle.Event ev) => Perform(_lifecycle.Handle(ev));

    private void Perform(IReadOnlyList<CommentsLifecycle.Effect> effects)
    {
        foreach (var effect in effects)
        {
            switch (effect)
            {
                case CommentsLifecycle.Effect.FetchSnapshot f: RunFetchSnapshot(f.Sri); break;
                case CommentsLifecycle.Effect.ScheduleDwell d: ScheduleDwell(d.Sri, d.After); break;
                case CommentsLifecycle.Effect.RequestHash h: RunRequestHash(h.Sri); break;
                case CommentsLifecycle.Effect.SchedulePoll p: SchedulePoll(p.Sri, p.After); break;
            }
        }
    }

    // Restartable delays: each schedule cancels the previous one.
    private void ScheduleDwell(string sri, TimeSpan after)
    {
        _dwellCts?.Cancel();
        var cts = _dwellCts = new CancellationTokenSource();
        _ = DwellAsync(sri, after, cts.Token);
    }

    private async Task DwellAsync(string sri, TimeSpan after, CancellationToken token)
    {
        try { await Task.Delay(after, token); }
        catch (OperationCanceledException) { return; }

        // Same late-cancel check as the flush debounce: a dwell cancelled by a newer schedule must
        // not raise DwellElapsed.
        if (token.IsCancellationRequested) return;
        Handle(new CommentsLifecycle.Event.DwellElapsed(sri));
    }

    private void SchedulePoll(string sri, TimeSpan after)
    {
        _pollCts?.Cancel();
        var cts = _pollCts = new CancellationTokenSource();
        _ = PollAfterAsync(sri, after, cts.Token);
    }

    private async Task PollAfterAsync(string sri, TimeSpan after, CancellationToken token)
    {
        try { await Task.Delay(after, token); }
        catch (OperationCanceledException) { return; }

        // A cancelled poll must not run: a newer schedule or a selection change has replaced it.
        if (token.IsCancellationRequested) return;
        await RunPollAsync(sri, token);
    }

    private void RunFetchSnapshot(string sri)
    {
        // Agent id and path come from the selection; without both there is nothing to fetch, and
        // the lifecycle is not told about it.
        if (_selectedAgentId is not { } agentId || _selectedPath is not { } path) return;

        _fetchCts?.Cancel();
        var cts = _fetchCts = new CancellationTokenSource();
        var previous = State?.Data;
        // With an existing snapshot the UI keeps showing it as Refetching; with none it falls back
        // to a plain Loading state.
        State = previous is not null ? LoadState<EntryCommentsSnapshot>.Refetching(previous) : LoadState<EntryCommentsSnapshot>.Loading();
        _ = RunFetchSnapshotAsync(sri, agentId, path, cts.Token);
    }

    private async Task RunFetchSnapshotAsync(string sri, Guid agentId, string path, CancellationToken token)
    {
        try
        {
            var snapshot = await _api.FetchSnapshotAsync(agentId, path, token);
            // A response that arrives after cancellation or after the selection moved belongs to
            // another target and is discarded, so it never overwrites the current file's state.
            if (token.IsCancellationRequested || SelectedSri != sri) return;

            State = LoadState<EntryCommentsSnapshot>.Success(snapshot);
            HashStatus = snapshot.HashStatus;
            Handle(new CommentsLifecycle.Event.SnapshotLoaded(sri, Observe(snapshot.HashStatus)));
        }
        catch (Exception ex)
        {
            if (token.IsCancellationRequested || SelectedSri != sri) return;

            // A failed fetch keeps any prior snapshot, so a refetch error leaves the threads
            // visible beside the error.
            State = LoadState<EntryCommentsSnapshot>.Failure(ex.Message, State?.Data);
            Handle(new CommentsLifecycle.Event.SnapshotLoaded(sri, new CommentsLifecycle.Observation.Failed()));
        }
    }

    private void RunRequestHash(string sri)
    {
        _requestCts?.Cancel();
        var cts = _requestCts = new CancellationTokenSource();
        _ = RunRequestHashAsync(sri, cts.Token);
    }

    private async Task RunRequestHashAsync(string sri, CancellationToken token)
    {
        try
        {
            var status = await _api.RequestFileHashAsync(sri, token);
            if (token.IsCancellationRequested || SelectedSri != sri) return;

            // A null status is not reported; HashStatus keeps the last observation, while the
            // lifecycle still gets NotReported.
            if (status is { } s) HashStatus = s;
            Handle(new CommentsLifecycle.Event.HashRequestCompleted(sri, Observe(status)));
        }
        catch
        {
            if (token.IsCancellationRequested || SelectedSri != sri) return;
            Handle(new CommentsLifecycle.Event.HashRequestCompleted(sri, new CommentsLifecycle.Observation.Failed()));
        }
    }

    private async Task RunPollAsync(string sri, CancellationToken token)
    {
        if (_selectedAgentId is not { } agentId || _selectedPath is not { } path) return;

        try
        {
            var status = await _api.FetchHashStatusAsync(agentId, path, token);
            if (token.IsCancellationRequested || SelectedSri != sri) return;

            if (status is { } s) HashStatus = s;
            Handle(new CommentsLifecycle.Event.PollCompleted(sri, Observe(status)));
        }
        catch
        {
            if (token.IsCancellationRequested || SelectedSri != sri) return;
            Handle(new CommentsLifecycle.Event.PollCompleted(sri, new CommentsLifecycle.Observation.Failed()));
        }
    }

    /// <summary>
    /// Cancels every pending fetch, dwell, poll, hash request and flush debounce, and nulls the
    /// sources so no stale token is reused. Both selection boundaries call this before flushing, so
    /// the debounced flush cannot fire after the batch has already been taken.
    /// </summary>
    private void CancelAllWork()
    {
        _fetchCts?.Cancel();
        _dwellCts?.Cancel();
        _pollCts?.Cancel();
        _requestCts?.Cancel();
        _flushCts?.Cancel();
        _fetchCts = _dwellCts = _pollCts = _requestCts = _flushCts = null;
    }

    private void NotifyBadge()
    {
        OnPropertyChanged(nameof(UnreadCount));
        OnPropertyChanged(nameof(LocallySeen));
    }

    private static CommentsLifecycle.Observation Observe(FileHashStatus? status)
        => status is { } s
            ? new CommentsLifecycle.Observation.Reported(s)
            : new CommentsLifecycle.Observation.NotReported();

    public sealed record ComposeIntent(bool ReturnsFocusToPlayer);
}
