/*
 * Shows a comments panel in exactly one of several states per render: no selection, offline,
 * loading, failure, empty, or the thread list. Apply stores the selected entry, its online flag,
 * the load state and pending comments, then RenderState collapses every state element and reveals
 * the one that matches. The sort buttons and filter toggles update the same stored fields and
 * re-render through the shared list. The list is rendered again only when the snapshot, sort,
 * filter or pending comments differ from the last render. Retry only raises RefetchRequested.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Core.Components;
using Ixdalor.Core.Models;
using Ixdalor.Features.Comments.Core;

namespace Ixdalor.Features.Comments.Views;

public sealed partial class CommentsPanelView : UserControl
{
    private string? _selectedSri;
    /// <summary>
    /// Null means the online status is unknown; only an explicit false leads to the offline state,
    /// so unknown is handled like online.
    /// </summary>
    private bool? _selectedEntryIsOnline;
    private LoadState<EntryCommentsSnapshot>? _state;
    private EquatableArray<PendingComment> _pendingComments = EquatableArray<PendingComment>.Empty;
    private EquatableArray<PendingComment> _renderedPending = EquatableArray<PendingComment>.Empty;
    private CommentSortOrder _sort;

    private bool _hideResolved;
    private bool _hideOutdated;
    private bool _hideDMs;

    /// <summary>
    /// Together with the two fields below, this records what was last passed to ThreadList.Render
    /// so that RenderState can skip identical renders; the snapshot is compared by reference, so a
    /// new instance with equal content still renders.
    /// </summary>
    private EntryCommentsSnapshot? _renderedSnapshot;
    private CommentSortOrder _renderedSort;
    private CommentListFilter _renderedFilter;

    public CommentsPanelView()
    {
        InitializeComponent();
    }

    public event EventHandler? RefetchRequested;

    public CommentsListView List => ThreadList;

    public ContentControl Composer => ComposerSlot;

    public void Apply(string? selectedSri, bool? selectedEntryIsOnline,
        LoadState<EntryCommentsSnapshot> state,
        EquatableArray<PendingComment>? pendingComments = null)
    {
        _selectedSri = selectedSri;
        _selectedEntryIsOnline = selectedEntryIsOnline;
        _state = state;
        _pendingComments = pendingComments ?? EquatableArray<PendingComment>.Empty;
        RenderState();
    }

    private CommentListFilter CurrentFilter => new()
    {
        HideResolved = _hideResolved,
        HideOutdated = _hideOutdated,
        HideDMs = _hideDMs,
    };

    private void RenderState()
    {
        // Everything is collapsed first so that each early return below leaves exactly one state
        // element visible.
        NoSelectionState.Visibility = Visibility.Collapsed;
        OfflineState.Visibility = Visibility.Collapsed;
        LoadingState.Visibility = Visibility.Collapsed;
        FailureState.Visibility = Visibility.Collapsed;
        NoCommentsState.Visibility = Visibility.Collapsed;
        ListHost.Visibility = Visibility.Collapsed;
        RefreshBanner.Visibility = Visibility.Collapsed;

        // The composer stays visible while loading, on failure and when the list is empty, as long
        // as an entry is selected and not known to be offline.
        var composerVisible = _selectedSri is not null
            && _selectedEntryIsOnline != false;
        ComposerSlot.Visibility = composerVisible ? Visibility.Visible : Visibility.Collapsed;

        if (_selectedSri is null)
        {
            NoSelectionState.Visibility = Visibility.Visible;
            return;
        }

        if (_selectedEntryIsOnline == false)
        {
            OfflineState.Visibility = Visibility.Visible;
            return;
        }

        var state = _state;

        // No state yet, an idle phase, or any non-failure phase without data is shown as loading.
        if (state is null || state.Phase == LoadPhase.Idle
            || (state.Phase != LoadPhase.Failure && state.Data is null))
        {
            LoadingState.Visibility = Visibility.Visible;
            return;
        }

        if (state.Phase == LoadPhase.Failure && state.Data is null)
        {
            FailureState.Visibility = Visibility.Visible;
            return;
        }

        // Safe only because every phase without data returned above; any phase reaching here with
        // Data null would throw on Threads.
        var snapshot = state.Data!;
        // Pending comments alone are enough to show the list, so a first local comment on an entry
        // without threads is not hidden behind the empty state.
        if (snapshot.Threads.Count == 0 && _pendingComments.Count == 0)
        {
            NoCommentsState.Visibility = Visibility.Visible;
            return;
        }

        // Reaching here in the Failure phase means data from an earlier load exists, so that stale
        // list stays visible under the banner.
        RefreshBanner.Visibility = state.Phase == LoadPhase.Failure
            ? Visibility.Visible : Visibility.Collapsed;

        ListHost.Visibility = Visibility.Visible;

        var filter = CurrentFilter;
        // For example, toggling a filter changes the filter, so the list renders again with
        // scrollToTop false and keeps its scroll position.
        if (!ReferenceEquals(_renderedSnapshot, snapshot) || _renderedSort != _sort
            || !_renderedFilter.Equals(filter) || !_renderedPending.Equals(_pendingComments))
        {
            _renderedSnapshot = snapshot;
            _renderedSort = _sort;
            _renderedFilter = filter;
            _renderedPending = _pendingComments;
            ThreadList.Render(snapshot, _sort, filter, scrollToTop: false,
                pendingComments: _pendingComments);
        }
    }

    private void OnSortTimecode(object sender, RoutedEventArgs e) => SetSort(CommentSortOrder.Timecode);
    private void OnSortNewest(object sender, RoutedEventArgs e) => SetSort(CommentSortOrder.Newest);
    private void OnSortOldest(object sender, RoutedEventArgs e) => SetSort(CommentSortOrder.Oldest);

    /// <summary>
    /// When the list is visible, the list renders immediately with scrollToTop true and the
    /// rendered fields are updated, so the next RenderState does not render the same view again;
    /// otherwise the order is only stored and is applied by the next RenderState.
    /// </summary>
    private void SetSort(CommentSortOrder order)
    {
        _sort = order;
        if (ListHost.Visibility == Visibility.Visible && _state?.Data is { } snapshot)
        {
            _renderedSnapshot = snapshot;
            _renderedSort = _sort;
            _renderedFilter = CurrentFilter;
            _renderedPending = _pendingComments;
            ThreadList.Render(snapshot, _sort, _renderedFilter, scrollToTop: true,
                pendingComments: _pendingComments);
        }
    }

    private void OnFilterToggled(object sender, RoutedEventArgs e)
    {
        // All three toggles are read on every change instead of the sender, so one handler serves
        // every filter item.
        _hideResolved = HideResolvedItem.IsChecked;
        _hideOutdated = HideOutdatedItem.IsChecked;
        _hideDMs = HideDMsItem.IsChecked;
        FilterIcon.Foreground = CurrentFilter.IsActive
            ? (Brush)Application.Current.Resources["IxdalorBlue300Brush"]
            : (Brush)Application.Current.Resources["IxdalorTextSecondaryBrush"];
        RenderState();
    }

    private void OnRetryClicked(object sender, RoutedEventArgs e)
    {
        // The panel's own state is not changed here; it changes only when Apply is called again.
        RefetchRequested?.Invoke(this, EventArgs.Empty);
    }
}
