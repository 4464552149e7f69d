using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Core.Logging;
using Ixdalor.Features.Comments.Core;

namespace Ixdalor.Features.Comments;

/// <summary>
/// The comments tab's composer: a private-recipient typeahead, the
/// body draft with its @mention autosuggest, the Send gate, and the
/// mention-the-unmentioned offer. Also the post-it model: the composer drops a
/// marker at the playhead on first keystroke.
/// </summary>
/// <param name="session">The shared comments session.</param>
/// <param name="api">The comments data boundary.</param>
/// <param name="pendingStore">Where a send queued behind the hash gate goes.</param>
/// <param name="hasPrivateComments">Entitlement check.</param>
/// <param name="playhead">
/// Reads the current player's playhead, <c>null</c> when nothing is loaded
/// (composing is only reachable from the composer, which requires media).
/// </param>
/// <param name="pausePlayback">Pause the active player (typing/clicking pauses).</param>
public sealed partial class CommentComposerViewModel : ObservableObject
{
    /// <summary>
    /// Applied to both the recipient and the mention search, so a burst of keystrokes collapses
    /// into one network call once typing pauses for a quarter second.
    /// </summary>
    private static readonly TimeSpan TypeaheadDebounce = TimeSpan.FromMilliseconds(250);
    private const string LogCategory = "Comments";

    private readonly ICommentsApi _api;
    private readonly PendingCommentsStore _pendingStore;
    private readonly Func<bool> _hasPrivateComments;
    private readonly Func<PlayheadReading?> _playhead;
    private readonly Action _pausePlayback;
    private CancellationTokenSource? _recipientSearchCts;
    private CancellationTokenSource? _mentionSearchCts;

    public CommentComposerViewModel(
        CommentsSession session,
        ICommentsApi api,
        PendingCommentsStore pendingStore,
        Func<bool> hasPrivateComments,
        Func<PlayheadReading?> playhead,
        Action pausePlayback)
    {
        Session = session;
        _api = api;
        _pendingStore = pendingStore;
        _hasPrivateComments = hasPrivateComments;
        _playhead = playhead;
        _pausePlayback = pausePlayback;

        // The subscription lasts for the life of the session; derived gates are re-raised from
        // session changes in OnSessionPropertyChanged.
        Session.PropertyChanged += OnSessionPropertyChanged;

        RecipientResults = [];
        MentionResults = [];
        PendingMentionOffer = [];
    }

    /// <summary>
    /// Fired after a post lands and the draft clears, so the owning view model
    /// drops any draft-only transient state (the annotation tray) too.
    /// </summary>
    public event Action? DraftCleared;

    public CommentsSession Session { get; }

    /// <summary>The rich-text draft: typed text, typeahead anchors, and styles.</summary>
    public ComposerDraft Draft { get; } = new();

    private readonly List<NetworkMemberResult> _recipients = [];
    public IReadOnlyList<NetworkMemberResult> Recipients => _recipients;
    public bool IsEveryone => _recipients.Count == 0;

    private string _recipientQuery = string.Empty;
    public string RecipientQuery
    {
        get => _recipientQuery;
        set
        {
            if (SetProperty(ref _recipientQuery, value))
            {
                RecipientQueryChanged();
            }
        }
    }

    [ObservableProperty]
    private IReadOnlyList<NetworkMemberResult> _recipientResults;

    [ObservableProperty]
    private bool _isSearchingRecipients;

    [ObservableProperty]
    private IReadOnlyList<NetworkMemberResult> _mentionResults;

    /// <summary>Whether the draft has an open @typeahead (for the inline picker panel).</summary>
    public bool MentionQueryActive => ComposerDraft.TrailingMentionQuery(Draft.Text) != null;

    /// <summary>Inline "no Ixdalor user with that email" messaging under the typeahead.</summary>
    [ObservableProperty]
    private string? _inlineError;

    [ObservableProperty]
    private bool _isSending;

    /// <summary>Show the plan-needed prompt (entitlement gate or the server's error code).</summary>
    [ObservableProperty]
    private bool _showEntitlementUpsell;

    /// <summary>The "mention the unmentioned" offer; non-empty shows the pending prompt.</summary>
    [ObservableProperty]
    private IReadOnlyList<ComposerDraft.Mention> _pendingMentionOffer;

    /// <summary>The Send gate: not while the hash is failed, mid-send, or post-less.</summary>
    public bool CanSend =>
        Session.HashStatus != FileHashStatus.Failed
        && !IsSending
        && (!Draft.IsEmpty || Session.AnnotationDraft?.HasShapes == true);

    /// <summary>Whether a draft is open on the player.</summary>
    public bool IsDrawingAnnotation => Session.AnnotationDraft != null;

    /// <summary>
    /// The composer gained focus: deselect any comment (two open intents are
    /// mutually exclusive) and entering a post pauses playback — but an open
    /// draft composition keeps the player running, so a draft started from the
    /// popover Draw button survives focus moving between the player and the
    /// composer without freezing playback. Drops a post-it on the first
    /// keystroke per composition.
    /// </summary>
    public void ComposerActivated()
    {
        Session.ClearCommentSelection();
        // A compose already in flight pauses playback here, unless it is an open drawing.
        if (!Session.BeginCompose(returnsFocusToPlayer: false) && !IsDrawingAnnotation)
        {
            _pausePlayback();
        }
    }

    /// <summary>
    /// Toggle whole-frame drawing on the player (the composer pill's draw
    /// button): opens the draft when there isn't one, and drops a post-it at
    /// the playhead when the composing marker is empty — the button alone
    /// doesn't draft a comment body, so the marker must not wait for a
    /// body-text gesture. The session's compose run starts here, and playback
    /// keeps running through the drawing.
    /// </summary>
    public void EnterDrawMode()
    {
        if (IsDrawingAnnotation)
        {
            return;
        }

        Session.BeginAnnotationDraft();
        Session.SetComposerInputFocused(true);
        bool ownsCompose = Session.BeginCompose(returnsFocusToPlayer: false);
        // The marker is dropped only once per composition, and only while the player shows the
        // selected file; without a playhead the draft opens with no marker.
        if (Session.ComposingMarker == null
            && CurrentPlayheadMilliseconds() is int milliseconds)
        {
            Session.DropComposingMarker(milliseconds, tracksPlayback: false);
        }
        if (!ownsCompose)
        {
            _pausePlayback();
        }
    }

    /// <summary>
    /// Abandon the open drawing with no save confirm (Escape on the player, or
    /// the draw button toggling the tray off): discards it and removes a
    /// post-it that had nothing left to span.
    /// </summary>
    public void ExitDrawModeDiscarding()
    {
        Session.DiscardAnnotationDraft();
        // A typed body still needs the post-it, so the marker is removed only when the text is
        // empty as well.
        if (Draft.IsEmpty)
        {
            Session.DiscardComposingMarker();
        }
    }

    /// <summary>Whether the Send gate is open only because the hash is pending.</summary>
    public bool IsPreparing =>
        !Draft.IsEmpty && Session.HashStatus is not (FileHashStatus.Hashed or FileHashStatus.Failed);

    /// <summary>Whether a post waits on a failed hash (its file can't anchor).</summary>
    public bool HashFailed => Session.HashStatus == FileHashStatus.Failed && !Draft.IsEmpty;

    /// <summary>The current player's playhead, <c>null</c> without a loaded player.</summary>
    public int? CurrentPlayheadMilliseconds()
    {
        PlayheadReading? reading = _playhead();
        // A reading from a player showing a different file is treated as no playhead, so a marker
        // never takes another file's time.
        if (reading == null || reading.Sri != Session.SelectedSri)
        {
            return null;
        }
        return reading.Milliseconds;
    }

    /// <summary>The draft text changed: keeps the post-it, the mention typeahead, and the Send gate in step.</summary>
    public void DraftChanged()
    {
        if (!Session.BeginCompose(returnsFocusToPlayer: false))
        {
            _pausePlayback();
        }

        // The marker is removed only when there is neither text nor drawn shapes, so erasing the
        // text keeps the post-it of a drawing.
        if (Draft.IsEmpty && Session.AnnotationDraft?.HasShapes != true)
        {
            Session.DiscardComposingMarker();
        }
        else if (Session.ComposingMarker == null && CurrentPlayheadMilliseconds() is int milliseconds)
        {
            // First keystroke drops the post-it; followed annotation and
            // playhead changes don't recapture it.
            Session.DropComposingMarker(milliseconds, tracksPlayback: false);
        }

        MentionQueryChanged();
        NotifyDraftGates();
    }

    private void NotifyDraftGates()
    {
        OnPropertyChanged(nameof(CanSend));
        OnPropertyChanged(nameof(IsPreparing));
        OnPropertyChanged(nameof(HashFailed));
        OnPropertyChanged(nameof(MentionQueryActive));
    }

    private void ClearDraftText()
    {
        Draft.Clear();
        DraftCleared?.Invoke();
    }

    public void ClearDraft()
    {
        ClearDraftText();
        Session.DiscardAnnotationDraft();
        Session.DiscardComposingMarker();
        MentionResults = [];
        InlineError = null;
        NotifyDraftGates();
    }

    public void ResetForSelectionChange()
    {
        ClearDraftText();
        _recipients.Clear();
        OnPropertyChanged(nameof(Recipients));
        OnPropertyChanged(nameof(IsEveryone));
        RecipientQuery = string.Empty;
        RecipientResults = [];
        MentionResults = [];
        InlineError = null;
        PendingMentionOffer = [];
        _recipientSearchCts?.Cancel();
        _mentionSearchCts?.Cancel();
        NotifyDraftGates();
    }

    // ---- Recipients (private to people) ----

    public void AddRecipient(NetworkMemberResult member)
    {
        // Without the entitlement nothing is added, and the typeahead state is left as it is
        // behind the upsell.
        if (!_hasPrivateComments())
        {
            ShowEntitlementUpsell = true;
            return;
        }
        // Adding the same user again is a no-op for the list, but it still clears the query and
        // results below.
        if (!_recipients.Any(r => r.User.Id == member.User.Id))
        {
            _recipients.Add(member);
            OnPropertyChanged(nameof(Recipients));
            OnPropertyChanged(nameof(IsEveryone));
        }
        RecipientQuery = string.Empty;
        RecipientResults = [];
        InlineError = null;
    }

    public void RemoveRecipient(Guid id)
    {
        if (_recipients.RemoveAll(r => r.User.Id == id) > 0)
        {
            OnPropertyChanged(nameof(Recipients));
            OnPropertyChanged(nameof(IsEveryone));
        }
    }

    public void DismissRecipientTypeahead()
    {
        _recipientSearchCts?.Cancel();
        RecipientResults = [];
    }

    private void RecipientQueryChanged()
    {
        _recipientSearchCts?.Cancel();
        InlineError = null;

        string query = RecipientQuery.Trim();
        // Queries shorter than two trimmed characters never reach the network; they clear the
        // results and the spinner instead.
        bool searchable = query.Length >= 2;
        if (!searchable)
        {
            RecipientResults = [];
            IsSearchingRecipients = false;
        }
        else
        {
            IsSearchingRecipients = true;
            // The source is stored in the field before the search starts, so the next query change
            // or a reset cancels exactly this search.
            var cts = _recipientSearchCts = new CancellationTokenSource();
            _ = RecipientSearchAsync(query, cts.Token);
        }
    }

    private async Task<IReadOnlyList<NetworkMemberResult>?> DebouncedSearchAsync(
        string query, CancellationToken token)
    {
        try
        {
            await Task.Delay(TypeaheadDebounce, token);
        }
        catch (OperationCanceledException)
        {
            return null;
        }
        // The delay can finish just as cancellation arrives, so the token is checked again before
        // the network call.
        if (token.IsCancellationRequested)
        {
            return null;
        }
        IReadOnlyList<NetworkMemberResult> results = await _api.SearchNetworkAsync(
            query, Session.SelectedSri, token);
        // Results that arrive after cancellation are returned as null, and callers treat null as
        // "do nothing", so stale results never land.
        return token.IsCancellationRequested ? null : results;
    }

    private async Task RecipientSearchAsync(string query, CancellationToken token)
    {
        try
        {
            IReadOnlyList<NetworkMemberResult>? results;
            try
            {
                results = await DebouncedSearchAsync(query, token);
                if (results == null)
                {
                    return;
                }
                // People already picked are filtered out of the results as they arrive, so a user
                // can't be chosen twice from the list.
                HashSet<Guid> existing = _recipients.Select(r => r.User.Id).ToHashSet();
                RecipientResults = results.Where(r => !existing.Contains(r.User.Id)).ToList();
            }
            catch (Exception ex)
            {
                // Errors from a cancelled search are dropped: the user has typed on, and an error
                // here would overwrite the newer search's state.
                if (token.IsCancellationRequested)
                {
                    return;
                }
                RecipientResults = [];
                if ((ex as CommentsApiException)?.TypedCode == "NO_USER_WITH_EMAIL")
                {
                    InlineError = "No Ixdalor user with that email.";
                }
                else
                {
                    IxdalorLog.Warn(LogCategory, $"Recipient network search failed: {ex.Message}",
                        nameof(RecipientSearchAsync));
                }
            }
        }
        finally
        {
            // A cancelled search leaves the spinner to the newer search that replaced it, so this
            // search does not clear a flag that one still owns.
            if (!token.IsCancellationRequested)
            {
                IsSearchingRecipients = false;
            }
        }
    }

    // ---- Body ----

    public void PickMention(NetworkMemberResult member)
    {
        Draft.InsertMention(member.User.Id, member.User.DisplayName);
        MentionResults = [];
        OnPropertyChanged(nameof(MentionQueryActive));
    }

    private void MentionQueryChanged()
    {
        _mentionSearchCts?.Cancel();
        string? query = ComposerDraft.TrailingMentionQuery(Draft.Text);
        // This covers both no open @query (null) and one shorter than two characters; both close
        // the suggestions.
        if (query is not { Length: >= 2 })
        {
            MentionResults = [];
            return;
        }
        var cts = _mentionSearchCts = new CancellationTokenSource();
        _ = MentionSearchAsync(query, cts.Token);
    }

    private async Task MentionSearchAsync(string query, CancellationToken token)
    {
        try
        {
            IReadOnlyList<NetworkMemberResult>? results = await DebouncedSearchAsync(query, token);
            if (results == null)
            {
                return;
            }
            // Re-derive the live query: the draft may have moved on mid-flight.
            if (ComposerDraft.TrailingMentionQuery(Draft.Text) == null)
            {
                return;
            }
            // A stale search never clears fresher results or an open panel.
            MentionResults = results;
        }
        catch
        {
            if (token.IsCancellationRequested)
            {
                return;
            }
            MentionResults = [];
        }
    }

    // ---- Send ----

    public void Send()
    {
        if (!CanSend)
        {
            return;
        }

        // The offer applies only to private comments. With no recipients the comment reaches
        // everyone, so every mention is already covered.
        if (_recipients.Count > 0)
        {
            HashSet<Guid> recipientIds = _recipients.Select(r => r.User.Id).ToHashSet();
            IReadOnlyList<ComposerDraft.Mention> unmentioned = Draft.MentionsNotCovered(recipientIds);
            if (unmentioned.Count > 0)
            {
                // Send stops here and waits for ResolveMentionOffer to finish it, either with or
                // without the offered users.
                PendingMentionOffer = unmentioned;
                return;
            }
        }
        PerformSend([]);
    }

    public void ResolveMentionOffer(bool addMentioned)
    {
        // When the offer is declined, the send still goes ahead with only the chosen recipients.
        Guid[] extra = addMentioned
            ? PendingMentionOffer.Select(m => m.UserId).ToArray()
            : [];
        PendingMentionOffer = [];
        PerformSend(extra);
    }

    private void PerformSend(IReadOnlyList<Guid> extraRecipientIds)
    {
        string? sri = Session.SelectedSri;
        if (sri == null)
        {
            return;
        }

        List<Guid> recipients = _recipients.Select(r => r.User.Id)
            .Concat(extraRecipientIds)
            .ToList();
        // Recipients-include-yourself: a private comment you both command and
        // address must stay visible to you (the client adds the viewer).
        if (recipients.Count > 0 && Session.ViewerId is Guid viewer)
        {
            recipients.Add(viewer);
        }

        HashSet<Guid> seen = [];
        // HashSet.Add returns false for a repeat, so this keeps the first of each id in order: [a,
        // b, a] becomes [a, b].
        List<Guid> deduped = recipients.Where(seen.Add).ToList();
        // Every value is read before the hash branch, so the queued post and the live send both
        // carry the draft as it was at Send time.
        IReadOnlyList<CommentBlock> blocks = Draft.Blocks();
        AnnotationEnvelope? annotations = Session.AnnotationDraft?.Envelope();
        int? startMs = Session.ComposingMarker?.SubmitStartTimeMs;
        int? endMs = Session.ComposingMarker?.SubmitEndTimeMs;

        // Any state other than Hashed queues the post. A Failed hash cannot reach this point,
        // because CanSend already blocks it.
        if (Session.HashStatus != FileHashStatus.Hashed)
        {
            _pendingStore.Enqueue(sri, deduped, blocks, startMs, endMs, annotations);
            // The queued post carries the text; clear the draft optimistically
            // so the user can keep working while the hash settles.
            ClearDraftText();
            Session.DiscardAnnotationDraft();
            Session.DiscardComposingMarker();
            if (Session.EndCompose()?.ReturnsFocusToPlayer is true)
            {
                Session.SetComposerInputFocused(false);
            }
            return;
        }

        // IsSending closes the Send gate until SendAsync's finally block runs, which stops a
        // double submit.
        IsSending = true;
        OnPropertyChanged(nameof(CanSend));
        InlineError = null;
        _ = SendAsync(sri, deduped, blocks, startMs, endMs, annotations);
    }

    private async Task SendAsync(
        string sri,
        IReadOnlyList<Guid> recipientIds,
        IReadOnlyList<CommentBlock> blocks,
        int? startMs,
        int? endMs,
        AnnotationEnvelope? annotations)
    {
        try
        {
            Comment created = await _api.CreateCommentAsync(
                sri, recipientIds, blocks, startMs, endMs, annotations);
            // The draft is not cleared and the comment is not inserted when the user has moved to
            // another file; the reset for the selection change already dealt with the draft.
            if (Session.SelectedSri != sri)
            {
                return; // Selection changed mid-flight; don't bleed into that file.
            }
            Session.InsertCreatedComment(created);
            ClearDraftText();
            Session.DiscardAnnotationDraft();
            Session.DiscardComposingMarker();
            if (Session.EndCompose()?.ReturnsFocusToPlayer is true)
            {
                Session.SetComposerInputFocused(false);
            }
        }
        catch (Exception ex)
        {
            // Errors for a file that is no longer selected are swallowed, so their messages don't
            // show up on the new file.
            if (Session.SelectedSri != sri)
            {
                return;
            }
            ApplySendError(ex);
        }
        finally
        {
            // This runs even after the early returns above, so the Send gate always reopens.
            IsSending = false;
            OnPropertyChanged(nameof(CanSend));
        }
    }

    private void ApplySendError(Exception error)
    {
        switch ((error as CommentsApiException)?.TypedCode)
        {
            case "ENTITLEMENT_REQUIRED":
                ShowEntitlementUpsell = true;
                break;
            case "HASH_NOT_READY":
                // The error is logged only when the session gates on the hash; either way the user
                // sees a retry message.
                if (Session.GatesOnHash)
                {
                    IxdalorLog.Error(LogCategory,
                        "HASH_NOT_READY after send gating reported HASHED — lifecycle gating bug.",
                        caller: nameof(ApplySendError));
                }
                InlineError = "Still preparing this file — try again in a moment.";
                break;
            case "AGENT_OFFLINE":
                InlineError = "This file's computer went offline.";
                break;
            default:
                InlineError = "Couldn't send the comment. Try again.";
                break;
        }
    }

    private void OnSessionPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(CommentsSession.HashStatus)
            or nameof(CommentsSession.AnnotationDraft)
            or nameof(CommentsSession.ComposingMarker)
            or nameof(CommentsSession.SelectedSri))
        {
            OnPropertyChanged(nameof(CanSend));
            OnPropertyChanged(nameof(IsDrawingAnnotation));
            OnPropertyChanged(nameof(IsPreparing));
            OnPropertyChanged(nameof(HashFailed));
        }
    }
}
