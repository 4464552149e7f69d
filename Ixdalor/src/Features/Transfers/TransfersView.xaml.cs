/*
 * Drives the jobs list screen from a JobsListViewModel: Bind creates that model on first call and
 * subscribes to its PropertyChanged, and OnViewModelChanged routes each changed property to the
 * Update* methods that restyle the Yours and Others tabs, set the badges, choose which single
 * overlay is visible, and sync the list selection and detail panel. User clicks on tabs and cards
 * flow the other way, into SetTab and Select. Paging is pulled from three places: the sentinel's
 * Loaded event, scroll position near the bottom, and a deferred check for a page too short to
 * scroll. All three end in RequestLoadMoreIfNeeded. Unbind drops both subscriptions and detaches
 * the model, so a later Bind builds a fresh one.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Ixdalor.Core.Subscription;
using Ixdalor.Features.Sidebar;
using Ixdalor.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;

namespace Ixdalor.Features.Transfers;

/// <summary>
/// Jobs list chrome: tabs + badges, job cards, the docked detail panel, an
/// explicit empty state for the chosen tab, and the "Your jobs" upgrade notice.
/// </summary>
public sealed partial class TransfersView : UserControl
{
    /// <summary>
    /// Transparent tab background brush, built once.
    /// </summary>
    private static readonly Brush TransparentBrush = new SolidColorBrush(Microsoft.UI.Colors.Transparent);

    /// <summary>
    /// Null before the first Bind and after Unbind; every Update* method returns early while it is
    /// null.
    /// </summary>
    private JobsListViewModel? _vm;
    /// <summary>
    /// Kept so a rebind to a different router can unsubscribe JobStarted from the old one before
    /// subscribing to the new one.
    /// </summary>
    private TransferRouter? _router;
    /// <summary>
    /// Found lazily inside JobsList's template; once it is set, EnsureScrollViewerAttached stops
    /// searching.
    /// </summary>
    private ScrollViewer? _scrollViewer;
    /// <summary>
    /// Set while code assigns JobsList.SelectedItem, so OnSelectionChanged ignores the echo instead
    /// of feeding it back into Select.
    /// </summary>
    private bool _updatingSelection;

    public TransfersView()
    {
        InitializeComponent();
        JobsList.Loaded += OnJobsListLoaded;
        JobsList.LayoutUpdated += OnJobsListLayoutUpdated;
        // The notice opens billing with the no-entitlement source, whatever the view model holds.
        YourJobsUpgradePill.Clicked += () =>
            UpgradeRouter.OpenBilling(UpgradeRouter.Source.TransferNoEntitlement);
    }

    /// <summary>
    /// Raised when a job card asks to show its destination; relays the
    /// view model's request with the destination sidebar item.
    /// </summary>
    public event Action<SidebarItem>? ShowInIxdalorRequested;

    public void Bind(
        TransferRouter router,
        InFlightTransfersStore inFlight,
        SubscriptionManager subscription,
        Guid? localAgentId,
        IntPtr windowHandle,
        Ixdalor.Services.DeviceConnectionMonitor? deviceConnections = null)
    {
        // The view model, its handlers and the visibility callback are set up on the first Bind
        // only; repeat binds reuse them and pass only the window handle and the router through.
        if (_vm is null)
        {
            _vm = new JobsListViewModel(localAgentId, inFlight, subscription, deviceConnections);
            _vm.PropertyChanged += OnViewModelChanged;
            _vm.ShowInIxdalorRequested += OnShowInIxdalorRequested;
            RegisterPropertyChangedCallback(VisibilityProperty, OnVisibilityChanged);
            // Pushes the new model's current state into every piece of chrome, since no
            // PropertyChanged has fired yet.
            ApplyAll();
        }

        // WindowHandle is applied every Bind (not just first).
        _vm.WindowHandle = windowHandle;

        // Rebinding to the same router instance is a no-op, which keeps JobStarted from being
        // subscribed twice.
        if (!ReferenceEquals(_router, router))
        {
            if (_router is not null)
            {
                _router.JobStarted -= OnJobStarted;
            }
            _router = router;
            _router.JobStarted += OnJobStarted;
        }
    }

    public void Unbind()
    {
        if (_router is not null)
        {
            _router.JobStarted -= OnJobStarted;
            _router = null;
        }
        if (_vm is not null)
        {
            _vm.PropertyChanged -= OnViewModelChanged;
            _vm.ShowInIxdalorRequested -= OnShowInIxdalorRequested;
            // Detach runs only after this view's handlers are removed, so nothing raised during
            // teardown reaches the controls.
            _vm.Detach();
            _vm = null;
        }
    }

    private void OnShowInIxdalorRequested(SidebarItem item) => ShowInIxdalorRequested?.Invoke(item);

    private void OnJobStarted()
    {
        // A newly started job asks the model to refresh; the returned task is discarded, so this
        // handler does not wait for the reload.
        _vm?.KickListRefreshAsync();
    }

    private void OnVisibilityChanged(DependencyObject sender, DependencyProperty dp)
    {
        if (_vm is null)
        {
            return;
        }
        // Any value other than Visible, such as Collapsed, counts as disappearing.
        if (Visibility == Visibility.Visible)
        {
            _ = _vm.OnAppearAsync();
        }
        else
        {
            _vm.OnDisappear();
        }
    }

    // ── View-model changes → chrome ──

    private void OnViewModelChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            // A tab switch touches everything except the badges, whose counts do not depend on
            // which tab is shown.
            case nameof(JobsListViewModel.ActiveTab):
                UpdateTabStyles();
                JobsList.ItemsSource = _vm!.ActiveCards;
                UpdateOverlays();
                UpdateSelectionVisual();
                UpdateDetail();
                break;
            case nameof(JobsListViewModel.ActiveCards):
                JobsList.ItemsSource = _vm!.ActiveCards;
                // Selection is reapplied against the new card collection, and cleared if the
                // selected job is no longer in it.
                UpdateSelectionVisual();
                break;
            case nameof(JobsListViewModel.ActiveListState):
                UpdateOverlays();
                break;
            case nameof(JobsListViewModel.TransferEntitled):
                UpdateOverlays();
                UpdateDetail();
                break;
            case nameof(JobsListViewModel.YourInFlightCount):
            case nameof(JobsListViewModel.OthersInFlightCount):
                UpdateBadges();
                break;
            case nameof(JobsListViewModel.SelectedJobId):
                UpdateSelectionVisual();
                UpdateDetail();
                break;
        }
    }

    private void ApplyAll()
    {
        if (_vm is null)
        {
            return;
        }
        UpdateTabStyles();
        UpdateBadges();
        JobsList.ItemsSource = _vm.ActiveCards;
        UpdateOverlays();
        UpdateSelectionVisual();
        UpdateDetail();
    }

    /// <summary>
    /// The active tab gets the BlueGray700 background and primary text; the inactive tab gets a
    /// transparent background and secondary text.
    /// </summary>
    private void UpdateTabStyles()
    {
        if (_vm is null)
        {
            return;
        }
        var isYours = _vm.ActiveTab == JobsListViewModel.Tab.Yours;
        YoursTab.Background = isYours ? GetBrush("IxdalorBlueGray700Brush") : TransparentBrush;
        OthersTab.Background = isYours ? TransparentBrush : GetBrush("IxdalorBlueGray700Brush");
        YoursTabText.Foreground = isYours ? GetBrush("IxdalorTextPrimaryBrush") : GetBrush("IxdalorTextSecondaryBrush");
        OthersTabText.Foreground = isYours ? GetBrush("IxdalorTextSecondaryBrush") : GetBrush("IxdalorTextPrimaryBrush");
    }

    private void UpdateBadges()
    {
        if (_vm is null)
        {
            return;
        }
        SetBadge(YoursBadge, YoursBadgeText, _vm.YourInFlightCount);
        SetBadge(OthersBadge, OthersBadgeText, _vm.OthersInFlightCount);
    }

    /// <summary>
    /// Text is written only for positive counts; at zero or below the badge is collapsed and keeps
    /// its old, hidden text.
    /// </summary>
    private static void SetBadge(Border badge, TextBlock text, int count)
    {
        if (count > 0)
        {
            text.Text = count.ToString();
            badge.Visibility = Visibility.Visible;
        }
        else
        {
            badge.Visibility = Visibility.Collapsed;
        }
    }

    /// <summary>
    /// True only on the Yours tab without transfer entitlement; a null view model gives false.
    /// </summary>
    private bool ShowYourJobsUpgrade =>
        _vm is { ActiveTab: JobsListViewModel.Tab.Yours, TransferEntitled: false };

    /// <summary>
    /// Exactly one of: upgrade notice / list cards / loading / empty state /
    /// error. The Others tab does not gate on entitlement — only Your Jobs
    /// shows the upgrade notice.
    /// </summary>
    private void UpdateOverlays()
    {
        if (_vm is null)
        {
            return;
        }

        // The notice wins over every other state and also hides the load-more sentinel, so no
        // paging starts behind it.
        if (ShowYourJobsUpgrade)
        {
            YourJobsUpgrade.Visibility = Visibility.Visible;
            JobsList.Visibility = Visibility.Collapsed;
            ListLoading.IsActive = false;
            ListLoading.Visibility = Visibility.Collapsed;
            ListError.Visibility = Visibility.Collapsed;
            ListEmpty.Visibility = Visibility.Collapsed;
            LoadMoreSentinel.Visibility = Visibility.Collapsed;
            return;
        }

        YourJobsUpgrade.Visibility = Visibility.Collapsed;

        var state = _vm.ActiveListState;
        var cards = state.Data;
        var hasCards = cards is not null && cards.Rows is not null && cards.Rows.Count > 0;
        // Loading and error show only while no page is held. A reload over existing data therefore
        // keeps the list visible. Example: Data with zero Rows while Phase is Loading leaves
        // hasCards, isLoading and isError all false, so the empty state shows.
        var isLoading = cards is null && state.Phase == Core.Models.LoadPhase.Loading;
        var isError = cards is null && state.Phase == Core.Models.LoadPhase.Failure;
        // Anything not otherwise matched falls here, including null data with a phase other than
        // Loading or Failure.
        var isEmpty = !hasCards && !isLoading && !isError;

        JobsList.Visibility = hasCards ? Visibility.Visible : Visibility.Collapsed;
        ListLoading.IsActive = isLoading;
        ListLoading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;

        // Honest empty state per tab. On failure, surface the actual
        // error instead of a generic "Could not load."
        if (isError)
        {
            ListError.Text = $"Couldn't load jobs.\n{state.Error}";
        }
        ListError.Visibility = isError ? Visibility.Visible : Visibility.Collapsed;

        if (isEmpty)
        {
            ListEmpty.Caption = _vm.ActiveTab == JobsListViewModel.Tab.Yours
                ? "You haven’t started any transfers yet."
                : "No transfers from other people yet.";
        }
        ListEmpty.Visibility = isEmpty ? Visibility.Visible : Visibility.Collapsed;
        UpdateLoadMoreSentinel();
    }

    private void UpdateLoadMoreSentinel()
    {
        if (_vm is null)
        {
            return;
        }

        // Both a next-page flag and a cursor are required; a true HasNextPage with a null
        // EndCursor keeps the sentinel hidden.
        var hasMore = _vm.ActiveListState.Data is { HasNextPage: true, EndCursor: not null };
        LoadMoreSentinel.Visibility = hasMore ? Visibility.Visible : Visibility.Collapsed;
        if (hasMore)
        {
            // Each page that arrives raises ActiveListState, which comes back here. Fetches chain
            // until the list can scroll or no next page remains.
            ScheduleLoadMoreIfFillsViewport();
        }
    }

    // ── Selection ──

    private void UpdateSelectionVisual()
    {
        if (_vm is null)
        {
            return;
        }
        _updatingSelection = true;
        try
        {
            if (_vm.SelectedJobId is { } id)
            {
                var card = _vm.CardViewModel(id);
                // If the selected job's card is not in the active tab's collection, for example
                // after a tab switch, the list shows no selection.
                JobsList.SelectedItem = _vm.ActiveCards.Contains(card) ? card : null;
            }
            else
            {
                JobsList.SelectedItem = null;
            }
        }
        finally
        {
            _updatingSelection = false;
        }
    }

    private void UpdateDetail()
    {
        if (_vm is null)
        {
            return;
        }
        // The detail panel shows the selected job even when its card is not in the active tab, but
        // is cleared while the upgrade notice is up.
        Detail.DataContext =
            (ShowYourJobsUpgrade || _vm.SelectedJobId is not { } id)
                ? null
                : _vm.CardViewModel(id);
    }

    // ── User clicks ──

    private void OnYoursTabClick(object sender, RoutedEventArgs e)
        => _vm?.SetTab(JobsListViewModel.Tab.Yours);

    private void OnOthersTabClick(object sender, RoutedEventArgs e)
        => _vm?.SetTab(JobsListViewModel.Tab.Others);

    private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_updatingSelection || _vm is null)
        {
            return;
        }
        // A deselection (null or a non-card item) does not clear the model's SelectedJobId.
        if (JobsList.SelectedItem is JobCardViewModel card)
        {
            _vm.Select(card.JobId);
        }
    }

    // ── Scroll-to-bottom fetch + stall-recovery ──
    //
    // Three triggers: a sentinel Loaded (exact), a ScrollViewer.ViewChanged
    // threshold check (primary), and the list's Loaded/LayoutUpdated, which
    // attach the ScrollViewer and check whether the page fills the viewport.
    // All funnel into RequestLoadMoreIfNeeded / the one-shot
    // ScheduleLoadMoreIfFillsViewport check.

    private void OnJobsListLayoutUpdated(object? sender, object e) => EnsureScrollViewerAttached();
    /// <summary>
    /// LayoutUpdated fires repeatedly, but after the ScrollViewer is found each call returns at the
    /// first check.
    /// </summary>
    private void OnJobsListLoaded(object sender, RoutedEventArgs e) => EnsureScrollViewerAttached();

    private void EnsureScrollViewerAttached()
    {
        if (_scrollViewer is not null)
        {
            return;
        }
        _scrollViewer = FindDescendant<ScrollViewer>(JobsList);
        if (_scrollViewer is null)
        {
            return;
        }
        _scrollViewer.ViewChanged += OnScrollChanged;
        // The first attach also checks whether an already-loaded page is too short to scroll.
        ScheduleLoadMoreIfFillsViewport();
    }

    private void OnLoadMoreSentinelLoaded(object sender, RoutedEventArgs e)
    {
        RequestLoadMoreIfNeeded();
    }

    private void RequestLoadMoreIfNeeded()
    {
        if (_vm is null)
        {
            return;
        }

        var data = _vm.ActiveListState.Data;
        // Same gate as the sentinel: a next page plus a non-null cursor. LoadMore is asked for the
        // tab that is active at call time.
        if (data is not { HasNextPage: true, EndCursor: { } })
        {
            return;
        }

        _vm.LoadMore(_vm.ActiveTab);
    }

    private void ScheduleLoadMoreIfFillsViewport()
    {
        // A Low-priority deferred check on the UI thread, letting the
        // just-arrived page finish laying out before we measure whether the
        // list fills the viewport.
        JobsList.DispatcherQueue.TryEnqueue(
            Microsoft.UI.Dispatching.DispatcherQueuePriority.Low,
            TryLoadMoreIfFillsViewport);
    }

    /// <summary>
    /// Also needs the ScrollViewer, so a check queued before it is attached does nothing; attaching
    /// schedules another check.
    /// </summary>
    private void TryLoadMoreIfFillsViewport()
    {
        if (_vm is null || _scrollViewer is null)
        {
            return;
        }

        var data = _vm.ActiveListState.Data;
        if (data is not { HasNextPage: true, EndCursor: { } })
        {
            return;
        }

        // Zero scrollable height means the content fits without scrolling, so no ViewChanged will
        // ever request the next page; this path requests it instead.
        if (_scrollViewer.ScrollableHeight <= 0)
        {
            RequestLoadMoreIfNeeded();
        }
    }

    private void OnScrollChanged(object? sender, ScrollViewerViewChangedEventArgs e)
    {
        // Intermediate events during a drag or animation are skipped; only the settled position is
        // measured.
        if (_vm is null || _scrollViewer is null || e.IsIntermediate)
        {
            return;
        }

        if (_scrollViewer.ScrollableHeight <= 0)
        {
            return;
        }

        // Fetch the next page once the viewport is within half a viewport of
        // the bottom, so the list never visibly bottoms out while loading.
        var remaining = _scrollViewer.ScrollableHeight - _scrollViewer.VerticalOffset;
        // Example: ScrollableHeight 2000, VerticalOffset 1700, ViewportHeight 800 gives remaining
        // 300, which is within 400, so the next page is requested.
        if (remaining <= _scrollViewer.ViewportHeight * 0.5)
        {
            RequestLoadMoreIfNeeded();
        }
    }

    /// <summary>
    /// Depth-first, in child order: each child is tested before its own subtree, and the first
    /// match wins. Null comes back if none exists.
    /// </summary>
    private static T? FindDescendant<T>(DependencyObject root) where T : DependencyObject
    {
        var childCount = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChildrenCount(root);
        for (var i = 0; i < childCount; i++)
        {
            var child = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChild(root, i);
            if (child is T typed)
            {
                return typed;
            }
            var nested = FindDescendant<T>(child);
            if (nested is not null)
            {
                return nested;
            }
        }
        return null;
    }

    private static Brush GetBrush(string key)
        => (Brush)Application.Current.Resources[key];
}
