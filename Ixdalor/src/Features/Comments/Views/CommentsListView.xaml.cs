using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Ixdalor.Features.Comments.Core;
using Windows.Foundation;

namespace Ixdalor.Features.Comments.Views;

public sealed partial class CommentsListView : UserControl
{
    private string? _currentSri;
    private FrameworkElement? _activePill;
    private CommentThreadCard? _activePillCard;
    private bool _scrollRequestedByUs;
    private bool _lastInputWasPointer;
    private Guid? _selectedCommentId;

    public bool CanReply { get; private set; } = true;
    public bool CanResolve { get; private set; } = true;
    public IReadOnlySet<Guid> LocallySeen { get; set; } = new HashSet<Guid>();
    public Guid? ViewerId { get; set; }

    public CommentsListView()
    {
        InitializeComponent();
        // Track whether the last user input was the mouse. The bring-into-view handler
        // below uses this to tell a mouse click apart from keyboard Tab navigation.
        Scroller.AddHandler(
            UIElement.PointerPressedEvent,
            new PointerEventHandler((_, _) => _lastInputWasPointer = true),
            handledEventsToo: true);
        Scroller.AddHandler(
            UIElement.KeyDownEvent,
            new KeyEventHandler((_, _) => _lastInputWasPointer = false),
            handledEventsToo: true);
        Scroller.BringIntoViewRequested += OnBringIntoViewRequested;
    }

    /// <summary>
    /// Mouse-driven focus scrolling is swallowed unless a programmatic scroll is in flight;
    /// keyboard input clears _lastInputWasPointer, so Tab still scrolls a hidden field into view.
    /// </summary>
    private void OnBringIntoViewRequested(UIElement sender, BringIntoViewRequestedEventArgs args)
    {
        // ScrollViewer's default bring-into-view handler scrolls to any focused element,
        // so mouse-clicking a field (scrolling it into view) jolted the whole comments
        // scroller. Only suppress mouse-driven focus scrolling — keyboard Tab must still
        // scroll a hidden field into view. Programmatic scrolls set _scrollRequestedByUs.
        if (!_scrollRequestedByUs && _lastInputWasPointer)
        {
            args.Handled = true;
        }
    }

    // MARK: - State orchestration

    /// Called when the viewer's effective role changes (host.onDidChangeViewerRole).
    public void SetAffordances(bool canReply, bool canResolve)
    {
        // Nothing to do when neither flag changes, which avoids rebinding every visible card.
        if (CanReply == canReply && CanResolve == canResolve) return;
        CanReply = canReply;
        CanResolve = canResolve;
        // Keep already-materialised cards in sync, so hiding the reply box is
        // immediate instead of waiting for the next snapshot.
        for (int i = 0; i < _arranged.Count; i++)
        {
            // Only cards already materialised are updated; the rest pick up the new affordances in
            // OnElementPrepared.
            if (Repeater.TryGetElement(i) is CommentThreadCard card)
            {
                card.CanReply = canReply;
                card.CanResolve = canResolve;
                card.Bind(_arranged[i], ViewerId, LocallySeen, SelectedCommentId, _expandedThreads.Contains(_arranged[i].Id));
            }
        }
    }

    public Guid? SelectedCommentId
    {
        get => _selectedCommentId;
        set
        {
            // Skips the card walk when the selection is unchanged.
            if (_selectedCommentId == value) return;
            _selectedCommentId = value;
            // TryGetElement, not GetOrCreateElement: highlighting must never
            // materialise recycled elements.
            for (int i = 0; i < _arranged.Count; i++)
            {
                if (Repeater.TryGetElement(i) is CommentThreadCard card)
                    card.SetSelectedCommentId(value);
            }
        }
    }

    public event Action<Guid>? ToggleSelectionRequested;
    public event Action<Guid, bool>? SetResolvedRequested;
    public event Action<Guid>? DeleteRequested;
    /// <summary>
    /// Posts an edit. Returns whether the runtime accepted it — on `false` the card
    /// rolls back its optimistic edit.
    /// </summary>
    public event Func<Guid, IReadOnlyList<CommentBlock>, Task<bool>>? SaveEditRequested;
    public event Func<Guid, IReadOnlyList<CommentBlock>, Task<bool>>? SendReplyRequested;
    public event Action<IReadOnlyList<Guid>>? RenderedReported;
    public event Action<Guid>? PendingRetryRequested;
    public event Action<Guid>? PendingDismissRequested;

    // Flat, sorted, filtered cards — built by Render, consumed by the repeater.
    private List<CommentThread> _arranged = new();

    // In-flight local comments, rendered above every thread.
    private IReadOnlyList<PendingComment> _pending = Array.Empty<PendingComment>();

    // Reply-depth-collapse expansion state, per thread, kept client-side so the host's
    // snapshot doesn't clobber it and multiple expanded threads coexist. Keyed by the
    // reply THREAD's own (nested) root so each of a parent's reply threads expands
    // independently.
    private readonly HashSet<Guid> _expandedThreads = new();

    public void Render(
        EntryCommentsSnapshot snapshot,
        CommentSortOrder sort,
        CommentListFilter filter,
        bool scrollToTop = false,
        IReadOnlyList<PendingComment>? pendingComments = null)
    {
        bool entryChanged = _currentSri != snapshot.Sri;
        if (entryChanged)
        {
            _currentSri = snapshot.Sri;
            // Expansion and the hover pill both belong to the previous entry's cards, so they are
            // dropped on entry change.
            _expandedThreads.Clear();   // never remembered across entries
            ClearPill();
        }

        // Pending comments sit above every thread, cleared the moment the host
        // matches them — `pendingComments` is always the authoritative reducer output.
        _pending = pendingComments ?? Array.Empty<PendingComment>();
        // A null source when nothing is pending, so the top row collapses to no height.
        PendingRepeater.ItemsSource = _pending.Count > 0 ? _pending : null;

        var arranged = CommentListArrangement.Arrange(snapshot.Threads, sort, filter);

        // Incremental path ("updated while open"): a reducer update delivers a
        // whole new snapshot, but when the displayed list is unchanged — the common case,
        // since a reply doesn't reorder the top level — only the cards whose data actually
        // changed re-bind. Rebinding everything resets every card's reply expansion and
        // re-renders its full markdown for no reason, which is exactly what made opening a
        // comment's reply look like it "collapsed the thread then slowly expanded".
        if (!entryChanged && !scrollToTop && arranged.Count > 0 && SameOrder(_arranged, arranged))
        {
            for (int i = 0; i < arranged.Count; i++)
            {
                // Unchanged threads are skipped entirely, so their cards keep reply expansion and
                // rendered content.
                if (_arranged[i].Equals(arranged[i])) continue;
                // _arranged is patched in place, so later ElementPrepared calls for recycled
                // indexes bind the new data.
                _arranged[i] = arranged[i];
                if (Repeater.TryGetElement(i) is CommentThreadCard card)
                {
                    // Keep the viewer's affordances current across updates too.
                    card.CanReply = CanReply;
                    card.CanResolve = CanResolve;
                    card.Bind(arranged[i], ViewerId, LocallySeen, SelectedCommentId, _expandedThreads.Contains(arranged[i].Id));
                }
            }
            return;
        }

        // A copy, so later in-place patches never write into the arrangement result.
        _arranged = new List<CommentThread>(arranged);

        // The scroller is hidden while the empty state shows, so it doesn't also fire a
        // redundant ChangeView behind the empty-state text.
        if (_arranged.Count == 0 && _pending.Count == 0)
        {
            NoFilterMatchState.Visibility = Visibility.Visible;
            Scroller.Visibility = Visibility.Collapsed;
            Repeater.ItemsSource = null;
            return;
        }
        NoFilterMatchState.Visibility = Visibility.Collapsed;
        Scroller.Visibility = Visibility.Visible;
        // A null source, not an empty list, when only pending comments exist.
        Repeater.ItemsSource = _arranged.Count > 0 ? _arranged : null;
        if (scrollToTop)
        {
            Scroller.ChangeView(null, 0.0, null, disableAnimation: false);
        }
    }

    /// True when `next` lists the same threads in the same order — i.e. the reducer update
    /// changed content *within* threads rather than the thread set or its ordering.
    private static bool SameOrder(List<CommentThread> current, IReadOnlyList<CommentThread> next)
    {
        // Only ids and order are compared; content differences are handled by the per-card Equals
        // check in Render.
        if (current.Count != next.Count) return false;
        for (int i = 0; i < current.Count; i++)
        {
            if (current[i].Id != next[i].Id) return false;
        }
        return true;
    }

    public void ScrollToNewComment(Guid rootId)
    {
        for (int i = 0; i < _arranged.Count; i++)
        {
            if (_arranged[i].Id != rootId) continue;
            // GetOrCreateElement materialises a recycled element so it can be scrolled to.
            if (Repeater.GetOrCreateElement(i) is CommentThreadCard card)
            {
                // Laying out a freshly materialised card first gives it a real size and position
                // to scroll to.
                card.UpdateLayout();
                // Set only around StartBringIntoView so the bring-into-view handler lets this
                // scroll through even when the last input was the mouse; the finally resets it if
                // the call throws.
                _scrollRequestedByUs = true;
                try
                {
                    card.StartBringIntoView(new BringIntoViewOptions { AnimationDesired = true });
                }
                finally
                {
                    _scrollRequestedByUs = false;
                }
            }
            return;
        }
    }

    // MARK: - ItemsRepeater hookup

    private void OnElementPrepared(ItemsRepeater sender, ItemsRepeaterElementPreparedEventArgs args)
    {
        if (args.Element is not CommentThreadCard card) return;
        // Guards against a prepare that arrives for an index past the current arrangement after
        // the list shrank.
        if (args.Index >= _arranged.Count) return;
        var thread = _arranged[args.Index];
        // Every handler added here is removed in OnElementClearing; recycled cards would otherwise
        // fire each event once per reuse.
        card.ToggleSelectionRequested += OnCardToggleSelection;
        card.SetResolvedRequested += OnCardSetResolved;
        card.DeleteRequested += OnCardDelete;
        card.SaveEditRequested += OnCardSaveEdit;
        card.SendReplyRequested += OnCardSendReply;
        card.ToggleRepliesExpandedRequested += OnCardToggleReplies;
        card.RenderedReported += OnCardRendered;
        card.HoverPillChanged += OnCardHoverPillChanged;
        // Apply the viewer's affordances BEFORE Bind, so a first-render reply box is
        // built hidden when the role can't reply — no visible-then-hidden flash.
        card.CanReply = CanReply;
        card.CanResolve = CanResolve;
        card.Bind(thread, ViewerId, LocallySeen, SelectedCommentId, _expandedThreads.Contains(thread.Id));
    }

    private void OnElementClearing(ItemsRepeater sender, ItemsRepeaterElementClearingEventArgs args)
    {
        if (args.Element is not CommentThreadCard card) return;
        card.ToggleSelectionRequested -= OnCardToggleSelection;
        card.SetResolvedRequested -= OnCardSetResolved;
        card.DeleteRequested -= OnCardDelete;
        card.SaveEditRequested -= OnCardSaveEdit;
        card.SendReplyRequested -= OnCardSendReply;
        card.ToggleRepliesExpandedRequested -= OnCardToggleReplies;
        card.RenderedReported -= OnCardRendered;
        card.HoverPillChanged -= OnCardHoverPillChanged;
        // A cleared card may be recycled for another thread, so its pill must not stay on the
        // overlay.
        if (_activePillCard == card) ClearPill();
    }

    private void OnPendingElementPrepared(ItemsRepeater sender, ItemsRepeaterElementPreparedEventArgs args)
    {
        if (args.Element is not PendingCommentCard card) return;
        if (args.Index >= _pending.Count) return;
        card.RetryRequested += OnPendingRetry;
        card.DismissRequested += OnPendingDismiss;
        card.Bind(_pending[args.Index]);
    }

    private void OnPendingElementClearing(ItemsRepeater sender, ItemsRepeaterElementClearingEventArgs args)
    {
        if (args.Element is not PendingCommentCard card) return;
        card.RetryRequested -= OnPendingRetry;
        card.DismissRequested -= OnPendingDismiss;
    }

    private void OnPendingRetry(Guid id) => PendingRetryRequested?.Invoke(id);
    private void OnPendingDismiss(Guid id) => PendingDismissRequested?.Invoke(id);

    private void OnCardToggleSelection(Guid commentId) => ToggleSelectionRequested?.Invoke(commentId);
    private void OnCardSetResolved(Guid rootId, bool resolved) => SetResolvedRequested?.Invoke(rootId, resolved);
    private void OnCardDelete(Guid messageId) => DeleteRequested?.Invoke(messageId);
    private Task<bool> OnCardSaveEdit(Guid messageId, IReadOnlyList<CommentBlock> blocks)
        => SaveEditRequested?.Invoke(messageId, blocks) ?? Task.FromResult(false);
    private Task<bool> OnCardSendReply(Guid parentId, IReadOnlyList<CommentBlock> blocks)
        => SendReplyRequested?.Invoke(parentId, blocks) ?? Task.FromResult(false);
    private void OnCardRendered(IReadOnlyList<Guid> ids) => RenderedReported?.Invoke(ids);

    /// <summary>
    /// Toggles a thread's reply depth-collapse, keyed by the reply THREAD's own (nested)
    /// root so each of a parent's reply threads expands independently; re-applies to the
    /// card when still bound.
    /// </summary>
    private void OnCardToggleReplies(CommentThreadCard card, Guid threadId)
    {
        // HashSet.Add returns false when the id is already present, which turns the add into a
        // toggle.
        if (!_expandedThreads.Add(threadId))
            _expandedThreads.Remove(threadId);
        card.SetRepliesExpanded(_expandedThreads.Contains(threadId));
    }

    private void OnCardHoverPillChanged(CommentThreadCard card)
    {
        // Only one pill is ever on the overlay; a different card's pill replaces the current one.
        if (card.ShowsActionPill && card.ActionPill is { } pill)
        {
            if (!ReferenceEquals(_activePill, pill))
            {
                ClearPill();
                PillLayer.Children.Add(pill);
                _activePill = pill;
                _activePillCard = card;
            }
            // Repositioned on every hover change, even for the same pill, since the card may have
            // moved or resized.
            PositionPill(card, pill);
        }
        else if (ReferenceEquals(_activePillCard, card))
        {
            ClearPill();
        }
    }

    private void PositionPill(CommentThreadCard card, FrameworkElement pill)
    {
        // The card's top-left corner expressed in overlay coordinates, which the pill offsets
        // below build on.
        var transform = card.TransformToVisual(PillLayer).TransformPoint(new Point(0, 0));
        // Measured with unbounded space because a Canvas child is never given a size by its
        // parent.
        pill.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
        var size = pill.DesiredSize;
        // Right edge inset by 8. For example, a card at x 0, 300 wide, with a 100-wide pill gives
        // x 192.
        var x = transform.X + card.ActualWidth - size.Width - 8;
        // Bottom edge sits 16 below the card. For example, a card at y 50, 120 tall, with a
        // 40-tall pill gives y 146.
        var y = transform.Y + card.ActualHeight + 16 - size.Height;
        Canvas.SetLeft(pill, x);
        Canvas.SetTop(pill, y);
    }

    private void ClearPill()
    {
        if (_activePill != null)
        {
            PillLayer.Children.Remove(_activePill);
        }
        _activePill = null;
        _activePillCard = null;
    }
}
