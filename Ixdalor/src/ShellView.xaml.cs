/*
 * Hosts the app's main window content: a strip of sections (files, transfers, links, billing,
 * settings) and, inside the files section, a sidebar, toolbar, file browser, detail/player pane
 * and comments pane. The constructor wires these controls to each other through events, while
 * Update attaches the long-lived services and swaps handlers only when a different service
 * instance is passed; Detach removes those handlers again. A browser selection flows through
 * OnPrimarySelectionChanged into _primarySelection, then into the comments session and, when the
 * detail pane is visible, into the player. Pane widths are kept within the files section by
 * ClampDetailWidth and ClampCommentsWidth, and open ContentDialogs are tracked so the detail pane
 * is deactivated while they are up and playback can resume after the last closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Entity.Agent.V1;
using Grpc.Core;
using Microsoft.UI.Input;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Ixdalor.Core;
using Ixdalor.Core.Components;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Core.Subscription;
using Ixdalor.Features.Sidebar;
using Ixdalor.Features.FileBrowser;
using Ixdalor.Features.DetailPanel;
using Ixdalor.Features.DetailPanel.Player;
using Ixdalor.Features.Comments;
using Ixdalor.Features.Comments.Views;
using Ixdalor.Services;
using Ixdalor.Features.Shortcuts;
using Ixdalor.Features.Shortcuts.Views;
using Ixdalor.Features.Billing.Views;
using Ixdalor.Features.Support;
using Ixdalor.Features.Settings;
using Ixdalor.Features.Invites;
using Ixdalor.Features.Transfers;
using Ixdalor.Features.UploadLinks;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.System;
using Windows.UI.Core;
using Ixdalor.GraphQL;
using StrawberryShake;

namespace Ixdalor;

public sealed partial class ShellView : UserControl
{
    /// <summary>
    /// Smallest width the detail pane is clamped to; ClampCommentsWidth also reserves exactly this
    /// much for a visible detail pane, whatever its real width.
    /// </summary>
    private const double DetailMinWidth = 300;
    /// <summary>
    /// Width kept free for the browser column in both clamp calculations, and the MinWidth restored
    /// on column 1 when image fullscreen ends.
    /// </summary>
    private const double ContentReservedWidth = 260;
    /// <summary>
    /// Bounds for the comments pane: ClampCommentsWidth never goes below the minimum or above the
    /// maximum, and uses the default when the current width is NaN (not yet set).
    /// </summary>
    private const double CommentsMinWidth = 240;
    private const double CommentsMaxWidth = 480;
    private const double CommentsDefaultWidth = 300;

    /// <summary>
    /// Created once and shared: the Sidebar control, the device connection roster, the detail
    /// player's resolvers and the billing section's computer count all read this same instance.
    /// </summary>
    private readonly SidebarViewModel _sidebarViewModel = new();
    /// <summary>
    /// Created once and placed into the comments panel by WireCommentsPanel; each new comments
    /// session only rebinds it to a fresh composer view model.
    /// </summary>
    private readonly CommentComposerView _commentsComposer = new();
    /// <summary>
    /// Service references are null until the first Update and again after Detach, so every handler
    /// that uses them checks for null first.
    /// </summary>
    private AuthManager? _auth;
    private UserManager? _user;
    private SubscriptionManager? _subscription;
    /// <summary>
    /// Guards the static UpgradeRouter event so repeated Update calls subscribe
    /// OnBillingSectionRequested only once; Detach clears it so a later Update can subscribe again.
    /// </summary>
    private bool _listensForBillingRequests;
    private TransferRouter? _router;
    private InFlightTransfersStore? _inFlight;
    private UnseenLinkActivityStore? _unseenLinks;
    /// <summary>
    /// Parsed from the helper's agent id string and left null when it is not a GUID; compared
    /// against entry agent ids to tell this computer's items from remote ones.
    /// </summary>
    private Guid? _localAgentId;
    /// <summary>
    /// Window handle passed to pickers and child dialogs; the folder-picker handlers do nothing
    /// while it is IntPtr.Zero.
    /// </summary>
    private IntPtr _ownerHwnd;
    private HelperManager? _helper;
    private HelperClient? _helperClient;
    /// <summary>
    /// Detail-pane divider drag state: whether the pointer was captured, plus the pointer X and
    /// pane width at press, from which each move computes the new width.
    /// </summary>
    private bool _dragging;
    private double _dragStartX;
    private double _dragStartWidth;
    /// <summary>
    /// The same three pieces of drag state for the comments-pane divider, kept separate so the two
    /// dividers never interfere.
    /// </summary>
    private bool _commentsDragging;
    private double _commentsDragStartX;
    private double _commentsDragStartWidth;
    private CommentsService? _commentsService;
    private CommentsSession? _commentsSession;
    private CommentComposerViewModel? _commentsComposerViewModel;
    /// <summary>
    /// Set once the files section has a real width and the saved comments width has been applied;
    /// before that, clamping would work from a zero-width layout.
    /// </summary>
    private bool _commentsWidthInitialized;
    /// <summary>
    /// The last non-folder selection (or null) from the browser; it drives the detail pane, the
    /// comments session and deep-link landings.
    /// </summary>
    private FolderEntry? _primarySelection;
    /// <summary>
    /// Captured when a playable entry is shown, so the player's link offer reflects the folder it
    /// was opened from even after the browser navigates elsewhere.
    /// </summary>
    private bool _playerFolderCanEdit;
    /// <summary>
    /// Set the first time the detail pane gets a width, so later opens keep whatever width the
    /// viewer dragged it to.
    /// </summary>
    private bool _detailWidthInitialized;
    /// <summary>
    /// Files section width at the previous SizeChanged, used to resize the detail pane
    /// proportionally; zero until the first SizeChanged event, which disables that rescale.
    /// </summary>
    private double _lastFilesAreaWidth;
    /// <summary>
    /// Shared by activation and manual refreshes; MinValue lets the very first refresh pass the
    /// throttle.
    /// </summary>
    private DateTimeOffset _lastRefresh = DateTimeOffset.MinValue;
    private static readonly TimeSpan ActivationRefreshInterval = TimeSpan.FromSeconds(15);
    private static readonly TimeSpan ManualRefreshInterval = TimeSpan.FromSeconds(3);
    /// <summary>
    /// The first Update sets both flags so the window activation that follows an initial load does
    /// not refresh everything again; an Unauthorized auth state clears them so the next sign-in
    /// behaves like a first load.
    /// </summary>
    private bool _refreshBaselineSet;
    private bool _skipNextActivationRefresh;
    /// <summary>
    /// Kept in step by SwitchSection; read by the cache banner precedence and the detail gate.
    /// </summary>
    private bool _activeSectionIsFiles = true;
    /// <summary>
    /// Last state reported by the browser's connect banner; the cache banner is hidden while this
    /// banner shows in the files section.
    /// </summary>
    private bool _mountBannerVisible;
    /// <summary>
    /// Layout values saved on entering image fullscreen and restored on leaving it; the 360 width
    /// only matters if fullscreen ends without having started.
    /// </summary>
    private Visibility _preFullscreenSidebarVisibility = Visibility.Visible;
    private double _preFullscreenDetailWidth = 360;
    private Visibility _preFullscreenCommentsVisibility = Visibility.Collapsed;
    /// <summary>
    /// Whether the player was playing when the first tracked dialog appeared, so it is resumed only
    /// when the last one closes.
    /// </summary>
    private bool _resumeAfterDialogs;
    /// <summary>
    /// ContentDialogs currently open above this window; while non-empty, the detail pane is kept
    /// inactive.
    /// </summary>
    private readonly HashSet<ContentDialog> _openDialogs = new();

    public ShellView()
    {
        InitializeComponent();
        Sidebar.Initialize(_sidebarViewModel);
        _sidebarViewModel.RosterLoaded += OnRosterLoaded;
        Sidebar.ItemSelected += OnSidebarItemSelected;
        Sidebar.FolderDropped += OnSidebarFolderDropped;
        FilesSection.SizeChanged += OnFilesSectionSizeChanged;
        // handledEventsToo is false, so this sees only keys that no child control has already
        // handled.
        AddHandler(UIElement.KeyDownEvent, new KeyEventHandler(OnShellKeyDown), handledEventsToo: false);
        // A static FocusManager event; it is removed in Detach rather than on Unloaded, so dialog
        // tracking keeps working while the view is temporarily out of the tree.
        FocusManager.GotFocus += OnAppFocusChanged;
        // PreviewKeyDown tunnels before children see the key, so history and play/pause shortcuts
        // win over a focused list or button.
        AddHandler(UIElement.PreviewKeyDownEvent, new KeyEventHandler(OnShellPreviewKeyDown), handledEventsToo: false);
        // Lets the shell itself hold keyboard focus when nothing else does, so its KeyDown
        // handlers still receive shortcuts; the system focus rectangle is hidden for it.
        IsTabStop = true;
        UseSystemFocusVisuals = false;
        // Focus-recovery handlers are attached only while the view is loaded and removed on
        // Unloaded, so they do not run for a detached view.
        Loaded += (_, _) =>
        {
            FocusManager.LostFocus += OnFocusLostAnywhere;
            FocusManager.GotFocus += OnFocusMovedAnywhere;
            TakeFocusIfNothingHasIt();
        };
        Unloaded += (_, _) =>
        {
            FocusManager.LostFocus -= OnFocusLostAnywhere;
            FocusManager.GotFocus -= OnFocusMovedAnywhere;
        };
        // When the view becomes visible again, focus is reclaimed after the current layout pass
        // through the dispatcher, not immediately.
        RegisterPropertyChangedCallback(UIElement.VisibilityProperty, (_, _) =>
        {
            if (Visibility == Visibility.Visible)
            {
                DispatcherQueue.TryEnqueue(TakeFocusIfNothingHasIt);
            }
        });
        Sidebar.AddLocalFolderRequested += OnAddLocalFolderRequested;
        Sidebar.RemoveLocalFolderRequested += OnRemoveLocalFolderRequested;
        Sidebar.LocateLocalFolderRequested += OnLocateLocalFolderRequested;
        Sidebar.DeleteAgentRequested += OnDeleteAgentRequested;
        Sidebar.LeaveAgentRequested += OnLeaveAgentRequested;
        Sidebar.LeaveFolderRequested += OnLeaveFolderRequested;
        // The browser's connect banner and the cache banner compete for the same spot;
        // ApplyCacheBannerPrecedence decides which shows.
        Browser.ConnectBannerVisibilityChanged += (_, visible) =>
        {
            _mountBannerVisible = visible;
            ApplyCacheBannerPrecedence();
        };

        // The toolbar reads navigation and view state from the browser's view model and sends its
        // requests back through the handlers below.
        Toolbar.Bind(Browser.ViewModel);
        Toolbar.SidebarToggleRequested += ToggleSidebar;
        Toolbar.DetailToggleRequested += ToggleDetail;
        Toolbar.CommentsToggleRequested += ToggleComments;
        Toolbar.BackRequested += () => Browser.NavigateHistory(back: true);
        Toolbar.ForwardRequested += () => Browser.NavigateHistory(back: false);
        Toolbar.ViewModeRequested += Browser.SetViewMode;
        Toolbar.SearchSubmitted += Browser.SetSearch;
        Toolbar.SearchCleared += () => Browser.SetSearch(string.Empty);
        // Escape in search clears the filter and returns keyboard focus to the entry list.
        Toolbar.SearchEscaped += () =>
        {
            Browser.SetSearch(string.Empty);
            Browser.FocusEntries();
        };
        Toolbar.InviteClicked += OnInviteRequested;
        Browser.CrumbChanged += Toolbar.SetCrumb;
        Browser.SearchClearRequested += Toolbar.ClearSearch;
        // Runs before any comments session exists, so every handler it adds looks up
        // _commentsSession when it fires.
        WireCommentsPanel();
        Browser.PrimarySelectionChanged += OnPrimarySelectionChanged;
        Browser.PreviewRequested += OnPreviewRequested;
        Browser.TransferRequested += OnTransferRequested;
        Browser.TransferDropped += OnTransferDropped;
        Browser.CreateUploadLinkRequested += OnCreateUploadLinkRequested;
        Browser.UploadLinkUpgradeRequested += OnUploadLinkUpgradeRequested;
        Browser.TransferUpgradeRequested += OnTransferUpgradeRequested;
        Browser.InviteToFolderRequested += OnInviteToFolderRequested;
        Browser.OpenSettingsRequested += () => SwitchSection(AppSection.Settings);

        ((DependencyObject)CommentsPane).RegisterPropertyChangedCallback(
            UIElement.VisibilityProperty,
            (_, _) => ApplyCommentsPaneActive());

        // The browser calls into the detail pane first, letting an open image consume zoom input.
        Browser.ZoomPreempt = Detail.TryImageZoom;
        Detail.ImageFullscreenChanged += OnImageFullscreenChanged;
        Detail.PlayingChanged += OnPlayerPlayingChanged;
        Detail.StepSelectionRequested += delta => Browser.StepSelection(delta);
        Detail.ComposingMarkerEdgeDragged += OnComposingMarkerEdgeDragged;
        Detail.ComposingMarkerPlaybackExtended += OnComposingMarkerPlaybackExtended;
        Detail.CreateLinkRequested += OnPlayerCreateLinkRequested;
        Detail.ContactSupportRequested += OnPlayerContactSupportRequested;
        // The player's offer to create a link depends on the upload-link entitlement, so it is
        // recomputed when that property changes.
        Browser.ViewModel.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(FileBrowserViewModel.UploadLinkEntitled))
            {
                RefreshPlayerLinkOffer();
            }
        };

        Strip.SectionSelected += SwitchSection;
        Strip.LogoutRequested += OnLogoutRequested;
        Strip.SupportRequested += OnSupportRequested;
        Support.Closed += () => Strip.SetSupportActive(false);
        Strip.ShortcutsRequested += OnShortcutsRequested;
        Shortcuts.Closed += () => Strip.SetShortcutsActive(false);
        Snackbar.ViewJobsRequested += () => SwitchSection(AppSection.Transfers);
        TransfersSection.ShowInIxdalorRequested += OnShowInIxdalor;
        FreeUpgradePill.Clicked += () => UpgradeRouter.OpenBilling(UpgradeRouter.Source.TitleBarUpgradeButton);
    }

    /// <summary>
    /// Attaches the services this view depends on and can be called repeatedly: each event
    /// subscription is moved only when a different instance is passed, so the same instance is
    /// never subscribed twice, while bindings and configuration are reapplied on every call.
    /// </summary>
    public void Update(
        HelperManager helper,
        AuthManager auth,
        UserManager user,
        SubscriptionManager subscription,
        WorkspaceBillingStore billing,
        TransferRouter router,
        TransferStore transferStore,
        InFlightTransfersStore inFlight,
        UnseenLinkActivityStore unseenLinks,
        CommentsService comments,
        DeviceConnectionMonitor deviceConnections,
        IntPtr ownerHwnd)
    {
        // Returns early when this comments service already has a session; otherwise builds one and
        // reapplies the current selection to it.
        EnsureCommentsSession(comments);

        if (!ReferenceEquals(_auth, auth))
        {
            if (_auth is not null)
                _auth.PropertyChanged -= OnAuthPropertyChanged;
            _auth = auth;
            _auth.PropertyChanged += OnAuthPropertyChanged;
        }

        // The window handle and helper client are refreshed on every call, even when the helper
        // instance itself has not changed.
        _ownerHwnd = ownerHwnd;
        _helperClient = helper.Client;
        if (!ReferenceEquals(_helper, helper))
        {
            if (_helper is not null)
            {
                _helper.AppRefreshRequested -= OnAppRefreshRequested;
                _helper.AgentNodeIdChanged -= OnAgentNodeIdChanged;
                _helper.AgentPresenceChanged -= OnAgentPresenceChanged;
                _helper.AgentSharedFoldersChanged -= OnAgentSharedFoldersChanged;
                _helper.AccessChanged -= OnAccessChanged;
            }
            _helper = helper;
            _helper.AppRefreshRequested += OnAppRefreshRequested;
            _helper.AgentNodeIdChanged += OnAgentNodeIdChanged;
            _helper.AgentPresenceChanged += OnAgentPresenceChanged;
            _helper.AgentSharedFoldersChanged += OnAgentSharedFoldersChanged;
            _helper.AccessChanged += OnAccessChanged;
        }
        if (!ReferenceEquals(_subscription, subscription))
        {
            if (_subscription is not null)
            {
                _subscription.PropertyChanged -= OnSubscriptionChanged;
            }
            _subscription = subscription;
            _subscription.PropertyChanged += OnSubscriptionChanged;
        }

        // A helper id that is not a GUID leaves _localAgentId null, which makes every entry with
        // an agent id count as remote.
        _localAgentId = Guid.TryParse(helper.LocalAgentId, out var parsedAgentId)
            ? parsedAgentId
            : null;

        if (!ReferenceEquals(_user, user))
        {
            if (_user is not null)
                _user.PropertyChanged -= OnUserPropertyChanged;
            _user = user;
            user.PropertyChanged += OnUserPropertyChanged;
        }

        if (!ReferenceEquals(_router, router))
        {
            if (_router is not null)
            {
                _router.FoldersChanged -= OnFoldersChanged;
                _router.TransferLimitExceeded -= OnTransferLimitExceeded;
            }
            _router = router;
            router.FoldersChanged += OnFoldersChanged;
            router.TransferLimitExceeded += OnTransferLimitExceeded;
        }

        if (!ReferenceEquals(_inFlight, inFlight))
        {
            if (_inFlight is not null)
                _inFlight.PropertyChanged -= OnInFlightChanged;
            _inFlight = inFlight;
            inFlight.PropertyChanged += OnInFlightChanged;
        }

        if (!ReferenceEquals(_unseenLinks, unseenLinks))
        {
            if (_unseenLinks is not null)
                _unseenLinks.PropertyChanged -= OnUnseenLinksChanged;
            _unseenLinks = unseenLinks;
            unseenLinks.PropertyChanged += OnUnseenLinksChanged;
        }

        // The connection monitor reads its computer list from the sidebar's roster, so both show
        // the same set of computers.
        deviceConnections.RosterSource = _sidebarViewModel.ConnectionRoster;
        Sidebar.BindDeviceConnections(deviceConnections);

        TransfersSection.Bind(router, inFlight, subscription, _localAgentId, _ownerHwnd, deviceConnections);
        LinksSection.Bind(subscription, unseenLinks, _ownerHwnd);
        // Passed as lambdas so the computer count and owner name are read when billing needs them,
        // not frozen at bind time.
        BillingSection.Bind(
            billing,
            subscription,
            computerCount: () => _sidebarViewModel.OwnComputerCount,
            ownerDisplayName: () => _user?.CurrentUser?.Name ?? "",
            contactSupport: OpenSupport);
        // UpgradeRouter is static, so its event is subscribed at most once until Detach.
        if (!_listensForBillingRequests)
        {
            _listensForBillingRequests = true;
            UpgradeRouter.BillingSectionRequested += OnBillingSectionRequested;

            // A request raised before this subscription existed is claimed here instead.
            if (UpgradeRouter.ClaimPendingRequest())
            {
                OnBillingSectionRequested();
            }
        }
        Snackbar.Bind(transferStore, router, deviceConnections, _localAgentId);
        ApplyUser();
        SettingsSection.Update(helper, subscription, _ownerHwnd);
        Browser.Configure(helper, subscription, _ownerHwnd);
        // The player resolves node ids, names and online state through the sidebar view model at
        // use time, so later roster updates reach it.
        Detail.Configure(
            helper.Client,
            _localAgentId,
            _ownerHwnd,
            nodeIdResolver: _sidebarViewModel.ResolveNodeId,
            codecContext: new PlayerCodecContext(
                _sidebarViewModel.ResolveName,
                () => _user?.CurrentUser?.Name is { Length: > 0 } name ? name : null,
                () => _sidebarViewModel.MachineName),
            onlineResolver: _sidebarViewModel.ResolveIsOnline);

        // Both loads are started without awaiting; the sidebar and user data fill in when they
        // complete.
        _sidebarViewModel.EnsureLoadedAsync(helper.Client, helper.LocalAgentId);
        user.EnsureLoadedAsync(helper.Client);

        // Only the first Update after construction or sign-out arms the skip, so the next
        // activation does not duplicate the initial load.
        if (!_refreshBaselineSet)
        {
            _skipNextActivationRefresh = true;
            _refreshBaselineSet = true;
        }
        Banner.Bind(subscription);
        CacheBanner.Bind(helper.DegradedCache, _ownerHwnd);
        BlockOverlay.Bind(subscription);
        // Activation happens before UpdateSubscriptionUi so the strip, pill and links dot read the
        // activated state.
        subscription.Activate();
        UpdateSubscriptionUi();

        // Each store is started before its indicator is drawn, so the badge and dot reflect the
        // store's current values immediately.
        inFlight.Start();
        UpdateTransfersBadge();
        unseenLinks.Start();
        UpdateLinksDot();
    }

    public void OnWindowActivated()
    {
        BillingSection.OnWindowActivated();
        // Activation refreshes are throttled to one every 15 seconds by RequestRefresh.
        RequestRefresh(activation: true);
    }

    public void RequestManualRefresh() => RequestRefresh(activation: false);

    /// <summary>
    /// With the files section and detail pane visible, the refresh key first tries to reload the
    /// player; only if the detail pane declines does a full refresh run.
    /// </summary>
    public void OnRefreshShortcut()
    {
        if (FilesSection.Visibility == Visibility.Visible &&
            DetailPane.Visibility == Visibility.Visible &&
            Detail.TryReloadPlayer())
        {
            return;
        }

        RequestManualRefresh();
    }

    /// <summary>
    /// Throttles refreshes against one shared timestamp: after an activation refresh at 0 s, an
    /// activation at 10 s is dropped (under 15 s) while a manual refresh at 10 s runs (at least 3
    /// s), and that manual run restarts the clock for both.
    /// </summary>
    private void RequestRefresh(bool activation)
    {
        // Only an activation consumes the skip flag; manual refreshes leave it armed.
        if (activation && _skipNextActivationRefresh)
        {
            _skipNextActivationRefresh = false;
            return;
        }

        var now = DateTimeOffset.UtcNow;
        var interval = activation ? ActivationRefreshInterval : ManualRefreshInterval;
        if (now - _lastRefresh < interval)
            return;

        _lastRefresh = now;

        // The sidebar, subscription, links and comments refreshes are started and not awaited, so
        // they run alongside each other.
        if (_helperClient is { } client)
            _ = _sidebarViewModel.RefreshAllAsync(client);
        Browser.RefreshCurrentFolder();
        _subscription?.RefreshAsync();
        _unseenLinks?.Refresh();
        _commentsSession?.Refetch();

        // Billing is refreshed only for manual requests, and only while its section is showing;
        // activations reach it through OnWindowActivated instead.
        if (!activation && BillingSection.Visibility == Visibility.Visible)
            BillingSection.Refresh();
    }

    private void OnSubscriptionChanged(object? sender, PropertyChangedEventArgs e)
    {
        UpdateSubscriptionUi();
    }

    /// <summary>
    /// Also redraws the links dot, because whether it may show depends on the subscription's
    /// upload-link entitlement.
    /// </summary>
    private void UpdateSubscriptionUi()
    {
        if (_subscription is null) return;

        UpdateLinksDot();

        // Billing is emphasised only on a trial or the free tier.
        var needsAttention = _subscription.IsOnTrial || _subscription.IsFreeTier;
        Strip.SetBillingEmphasis(needsAttention);

        FreeUpgradePill.Visibility =
            _subscription.IsFreeTier ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Reverses Update: unsubscribes every service handler, tears down the comments session, drops
    /// the dialog tracking and unbinds each child section, leaving the service fields null.
    /// </summary>
    public void Detach()
    {
        FocusManager.GotFocus -= OnAppFocusChanged;
        // Tracked dialogs lose their Closed handler before the set is cleared, so a dialog closing
        // later cannot call back into this view.
        foreach (var dialog in _openDialogs)
        {
            dialog.Closed -= OnDialogClosed;
        }
        _openDialogs.Clear();

        if (_auth is not null)
        {
            _auth.PropertyChanged -= OnAuthPropertyChanged;
            _auth = null;
        }

        if (_user is not null)
        {
            _user.PropertyChanged -= OnUserPropertyChanged;
            _user = null;
        }

        if (_helper is not null)
        {
            _helper.AppRefreshRequested -= OnAppRefreshRequested;
            _helper.AgentNodeIdChanged -= OnAgentNodeIdChanged;
            _helper.AgentPresenceChanged -= OnAgentPresenceChanged;
            _helper.AgentSharedFoldersChanged -= OnAgentSharedFoldersChanged;
            _helper.AccessChanged -= OnAccessChanged;
            _helper = null;
        }

        if (_router is not null)
        {
            _router.FoldersChanged -= OnFoldersChanged;
            _router.TransferLimitExceeded -= OnTransferLimitExceeded;
            _router = null;
        }

        if (_inFlight is not null)
        {
            _inFlight.PropertyChanged -= OnInFlightChanged;
            _inFlight = null;
        }

        if (_unseenLinks is not null)
        {
            _unseenLinks.PropertyChanged -= OnUnseenLinksChanged;
            _unseenLinks = null;
        }

        if (_subscription is not null)
        {
            _subscription.PropertyChanged -= OnSubscriptionChanged;
            _subscription = null;
        }

        if (_commentsSession is not null)
        {
            _commentsSession.PropertyChanged -= OnCommentsSessionPropertyChanged;
            _commentsSession.Teardown();
            _commentsSession = null;
        }
        _commentsService = null;

        if (_listensForBillingRequests)
        {
            UpgradeRouter.BillingSectionRequested -= OnBillingSectionRequested;
            _listensForBillingRequests = false;
        }

        BillingSection.Unbind();
        Banner.Unbind();
        CacheBanner.Unbind();
        BlockOverlay.Unbind();
        Browser.Detach();
        TransfersSection.Unbind();
        LinksSection.Unbind();
        Snackbar.Unbind();
        SettingsSection.Unbind();
    }

    /// <summary>
    /// Transfer without a drop target: the viewer picks a destination in a dialog and the entries
    /// are copied there.
    /// </summary>
    private async void OnTransferRequested(IReadOnlyList<FolderEntry> entries)
    {
        if (_router is null || XamlRoot is null) return;

        // Only entries with an SRI can be transferred.
        var all = entries.Where(e => !string.IsNullOrEmpty(e.Sri)).ToList();
        if (all.Count == 0) return;

        var dragged = all.Select(ProxyTransferExpansion.Dragged).ToList();
        // The picker is told whether in-flight transfers are at their cap, so it can reflect that
        // limit.
        var pickerViewModel = new DestinationPickerViewModel(_localAgentId, _sidebarViewModel.MachineName) { IsCapped = _inFlight?.IsCapped == true };
        var picker = new DestinationPickerDialog(pickerViewModel) { XamlRoot = XamlRoot };

        ContentDialogResult result;
        try
        {
            result = await picker.ShowAsync();
        }
        catch
        {
            return;
        }

        // Anything but the primary button, or no chosen destination, cancels.
        if (result != ContentDialogResult.Primary ||
            picker.SelectedDestination is not { } destination)
        {
            return;
        }

        // The picker path always copies; only drops choose between copy and move.
        await RouteCarriedAsync(dragged, destination, TransferVerb.Copy);
    }

    /// <summary>
    /// Drops already carry their dragged entries, destination and verb, so they go straight to
    /// routing.
    /// </summary>
    private async void OnTransferDropped(TransferDropRequest request) =>
        await RouteCarriedAsync(request.Dragged, request.Destination, request.Verb);

    /// <summary>
    /// Expands the dragged entries into their transfer sources and hands them to the router.
    /// </summary>
    private async Task RouteCarriedAsync(
        IReadOnlyList<ProxyListing.V1.ProxyDraggedEntry> dragged,
        string destination,
        TransferVerb verb)
    {
        if (_router is null || XamlRoot is null) return;

        // A failed expansion stops the transfer rather than running it without the proxies.
        var sources = await ProxyTransferExpansion.TransferSourcesAsync(
            _helperClient, dragged, destination, _localAgentId, Browser.ViewModel.CurrentProxies);
        // Rechecked after the await because the view can leave the tree while expansion runs, and
        // the alert below needs a XamlRoot.
        if (XamlRoot is null) return;

        if (sources is null)
        {
            await VfsAlert.ShowMessageAsync(
                XamlRoot,
                "Can't send these items",
                "Ixdalor couldn't work out which proxies go with them. Please try again.");
            return;
        }

        // The router receives the XamlRoot so it can show its own prompts during routing.
        await _router.RouteAsync(sources, destination, verb, XamlRoot);
    }

    /// <summary>
    /// Builds and shows the upload-link dialog for the selected entries; on success the links list
    /// reloads and a toast offers to jump to it.
    /// </summary>
    private async void OnCreateUploadLinkRequested(IReadOnlyList<FolderEntry> entries)
    {
        if (XamlRoot is null) return;

        var scope = LinkScope.From(entries);
        // Entries that do not form a link scope end the request silently.
        if (scope is null) return;

        UploadLinkCreateViewModel model;
        UploadLinkCreateDialog dialog;
        try
        {
            var browser = Browser.ViewModel;
            // A scope on another computer is labelled with that computer's resolved name, or empty
            // if unknown; a local or agentless scope uses this machine's name.
            var machineName = scope.AgentId is { } agentId && agentId != _localAgentId
                ? _sidebarViewModel.ResolveName(agentId) ?? string.Empty
                : _sidebarViewModel.MachineName;
            // Copied into locals so the lambdas below use the browser and client that were current
            // when the dialog was built.
            var helperClient = _helperClient;
            var folder = scope.UploadFolder;
            model = new UploadLinkCreateViewModel(
                scope,
                machineName,
                countFolder: folder is null ? null : () => browser.CountFolderAsync(folder),
                listFolder: browser.ListFolderPageAsync,
                loadThumbnail: entry => EntryThumbnail.LoadAsync(entry, 256, helperClient));
            dialog = new UploadLinkCreateDialog(model, _ownerHwnd) { XamlRoot = XamlRoot };
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(nameof(ShellView), "Failed to build upload-link create dialog.", ex,
                nameof(OnCreateUploadLinkRequested));
            return;
        }

        try
        {
            await dialog.ShowAsync();
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(nameof(ShellView), "Upload-link create dialog failed to show.", ex,
                nameof(OnCreateUploadLinkRequested));
            return;
        }

        // Reaching the Share phase means a link was created; closing earlier leaves the links
        // section untouched.
        if (model.CurrentPhase == UploadLinkCreateViewModel.Phase.Share)
        {
            LinksSection.Reload();
            LinkToast.Show(
                $"{LinkTypes.Title(model.SelectedType)} created",
                IxdalorToastVariant.Success,
                "View Links",
                () =>
                {
                    LinksSection.ShowAllTypes();
                    SwitchSection(AppSection.Links);
                });
        }
    }

    private void OnUploadLinkUpgradeRequested()
    {
        UpgradeRouter.OpenBilling(UpgradeRouter.Source.UploadLinks);
    }

    private void OnTransferUpgradeRequested()
    {
        UpgradeRouter.OpenBilling(UpgradeRouter.Source.TransferNoEntitlement);
    }

    private void OnInviteRequested(InviteTarget target)
    {
        _ = ShowInviteDialogAsync(target);
    }

    private void OnInviteToFolderRequested(FolderEntry entry)
    {
        // A folder without its own agent id is treated as local; if there is no local id either,
        // no dialog opens.
        var agentId = entry.AgentId ?? _localAgentId;
        if (agentId is not { } resolved)
            return;

        _ = ShowInviteDialogAsync(new InviteTarget(resolved, entry.Path, entry.Name, entry.Sri));
    }

    private async Task ShowInviteDialogAsync(InviteTarget target)
    {
        // The invite dialog needs the subscription, so nothing opens before Update has run.
        if (XamlRoot is null || _subscription is null) return;

        InviteToFolderDialog dialog;
        try
        {
            var viewModel = new InviteViewModel(
                target.AgentId,
                target.Path,
                target.Name,
                target.Sri,
                _subscription,
                new CommentsApiRecipientSearch(new IxdalorCommentsApi(IxdalorGraphQL.Client)));
            dialog = new InviteToFolderDialog(viewModel) { XamlRoot = XamlRoot };
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(nameof(ShellView), "Failed to build invite dialog.", ex, nameof(ShowInviteDialogAsync));
            return;
        }

        try
        {
            await dialog.ShowAsync();
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(nameof(ShellView), "Invite dialog failed to show.", ex, nameof(ShowInviteDialogAsync));
        }
    }

    /// <summary>
    /// Dropping onto a sidebar folder: the drop's Copy flag picks copy or move, and the destination
    /// SRI is built from the folder's owner and path.
    /// </summary>
    private async void OnSidebarFolderDropped(SidebarFolderDrop drop)
    {
        if (_router is null || XamlRoot is null || drop.Target.Path is not { } folderPath)
        {
            return;
        }

        // Folders without an agent id belong to this computer; if neither id is known the drop is
        // ignored.
        var agentId = drop.Target.AgentId ?? _localAgentId;
        if (agentId is not { } owner)
        {
            return;
        }

        var destination = Sri.TryBuild(owner, folderPath);
        if (destination is null)
        {
            return;
        }

        var verb = drop.Copy ? TransferVerb.Copy : TransferVerb.Move;
        await RouteCarriedAsync(drop.Dragged, destination, verb);
    }

    /// <summary>
    /// Adds a folder chosen in the system folder picker to this computer's shared folders, then
    /// reloads the local part of the sidebar.
    /// </summary>
    private async void OnAddLocalFolderRequested()
    {
        if (_helperClient is not { } client || _ownerHwnd == IntPtr.Zero)
            return;

        var picker = new FolderPicker
        {
            SuggestedStartLocation = PickerLocationId.ComputerFolder,
            FileTypeFilter = { "*" }
        };
        // In a desktop WinUI app a picker must be tied to an owner window before it can show.
        WinRT.Interop.InitializeWithWindow.Initialize(picker, _ownerHwnd);
        StorageFolder? folder = await picker.PickSingleFolderAsync();

        if (folder is null) return;

        // The picked path may be rewritten by DriveLetterResolver; the rewritten path is the one
        // shared, and the rewrite is logged.
        var resolution = DriveLetterResolver.Resolve(folder.Path);
        if (resolution.Changed)
        {
            IxdalorLog.Info(nameof(ShellView), $"'{resolution.Original}' is mapped to '{resolution.Target}'; sharing it as '{resolution.Path}'.",
                nameof(OnAddLocalFolderRequested));
        }

        try
        {
            await client.AddSharedFolderAsync(resolution.Path);
            await _sidebarViewModel.RefreshLocalAsync(client);
        }
        catch (Exception ex)
        {
            // The error log records both the shared path and, when rewritten, the originally
            // picked one, plus the helper's mode and service authentication state.
            var corrected = resolution.Changed ? $" (picked as '{resolution.Original}')" : string.Empty;
            IxdalorLog.Error(nameof(ShellView),
                $"Failed to add shared folder '{resolution.Path}'{corrected}. " +
                $"mode={_helper?.Mode}, serviceRunsAsUser={_helper?.ServiceAuthenticated}",
                ex, nameof(OnAddLocalFolderRequested));
            FolderToast.Show(AddFolderFailureMessage(resolution.Path), IxdalorToastVariant.Error);
        }
    }

    /// <summary>
    /// Points an existing shared folder at a new location picked by the viewer, then reloads the
    /// local sidebar.
    /// </summary>
    private async void OnLocateLocalFolderRequested(SidebarItem item)
    {
        if (_helperClient is not { } client || _ownerHwnd == IntPtr.Zero || item.Path is not { } oldPath)
            return;

        var picker = new FolderPicker
        {
            SuggestedStartLocation = PickerLocationId.ComputerFolder,
            FileTypeFilter = { "*" }
        };
        WinRT.Interop.InitializeWithWindow.Initialize(picker, _ownerHwnd);
        StorageFolder? folder = await picker.PickSingleFolderAsync();

        if (folder is null) return;

        var resolution = DriveLetterResolver.Resolve(folder.Path);

        try
        {
            await client.RelinkSharedFolderAsync(oldPath, resolution.Path);
            await _sidebarViewModel.RefreshLocalAsync(client);
        }
        catch (RpcException ex) when (ex.StatusCode == StatusCode.Unimplemented)
        {
            FolderToast.Show("Ixdalor on this computer needs to update before it can relink folders.", IxdalorToastVariant.Error);
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(nameof(ShellView), $"Failed to relink shared folder '{oldPath}' to '{resolution.Path}'.", ex,
                nameof(OnLocateLocalFolderRequested));
            FolderToast.Show($"Couldn't relink \"{item.Name}\".", IxdalorToastVariant.Error);
        }
    }

    /// <summary>
    /// What to say when adding a shared folder fails. A network path under the background
    /// service without authorisation gets a hint to turn that on.
    /// </summary>
    private string AddFolderFailureMessage(string path)
    {
        // A path starting with two backslashes is a network path; only with the helper in
        // background mode and the service not authenticated does the message add the Settings
        // hint.
        if (path.StartsWith("\\\\", StringComparison.Ordinal) &&
            _helper is { Mode: HelperMode.Background, ServiceAuthenticated: false })
        {
            return
                "Couldn't add that folder. Turn on “Authorize service” in Settings " +
                "so Ixdalor can reach network locations while running in the background.";
        }

        return "Couldn't add that folder.";
    }

    /// <summary>
    /// Stops sharing a local folder after confirmation; the browser is cleared if it was showing
    /// that folder.
    /// </summary>
    private async void OnRemoveLocalFolderRequested(SidebarItem item)
    {
        if (_helperClient is not { } client || XamlRoot is null)
            return;

        var path = item.Path;
        if (path is null)
            return;

        // Close is the default button, so pressing Enter cancels rather than stops sharing.
        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = "Stop Sharing Folder?",
            Content = $"By removing \"{item.Name}\" any shares, upload links, or invites will be disabled. You can add this folder back at any time.",
            PrimaryButtonText = "Stop Sharing",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close
        };

        ContentDialogResult result;
        try
        {
            result = await dialog.ShowAsync();
        }
        catch
        {
            return;
        }

        if (result != ContentDialogResult.Primary)
            return;

        try
        {
            await client.RemoveSharedFolderAsync(path);
            await _sidebarViewModel.RefreshLocalAsync(client);
            Browser.ClearIfShowingLocal(path);
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(nameof(ShellView), $"Failed to remove shared folder '{path}'.", ex, nameof(OnRemoveLocalFolderRequested));
            FolderToast.Show("Couldn't remove that folder.", IxdalorToastVariant.Error);
        }
    }

    /// <summary>
    /// Deletes a computer through the GraphQL API after confirmation; a reported error or a thrown
    /// exception both end in the same error toast.
    /// </summary>
    private async void OnDeleteAgentRequested(ComputerViewModel computer)
    {
        if (XamlRoot is null)
            return;

        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = $"Delete \"{computer.Name}\"?",
            Content = "Deleting this computer will remove it from Ixdalor for you and all collaborators. Any invites you've sent will be permanently revoked.",
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close
        };

        ContentDialogResult result;
        try
        {
            result = await dialog.ShowAsync();
        }
        catch
        {
            return;
        }

        if (result != ContentDialogResult.Primary)
            return;

        var failed = false;
        try
        {
            var errors = (await IxdalorGraphQL.Client.DeleteStorageProvider.ExecuteAsync(computer.Id)).Errors;
            // GraphQL errors come back in the result rather than as exceptions, so both paths set
            // the same failure flag; only the first error message is logged.
            if (errors is { Count: > 0 })
            {
                IxdalorLog.Warn(nameof(ShellView), $"DeleteStorageProvider failed for {computer.Id}: {errors[0].Message}", nameof(OnDeleteAgentRequested));
                failed = true;
            }
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(nameof(ShellView), $"DeleteStorageProvider raised for {computer.Id}: {ex.Message}", nameof(OnDeleteAgentRequested));
            failed = true;
        }

        if (failed)
        {
            FolderToast.Show("Couldn't delete that computer.", IxdalorToastVariant.Error);
            return;
        }

        // On success the browser is cleared if it was showing that computer, and the full agent
        // list is reloaded.
        Browser.ClearIfShowingRemote(computer.Id, null);
        await _sidebarViewModel.LoadAgentsAsync();
    }

    /// <summary>
    /// Leaves every shared folder on another computer; same confirm, call and report flow as
    /// deleting one.
    /// </summary>
    private async void OnLeaveAgentRequested(ComputerViewModel computer)
    {
        if (XamlRoot is null)
            return;

        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = $"Leave \"{computer.Name}\"?",
            Content = $"Leaving \"{computer.Name}\" will remove you from all shared folders on this computer. To regain access, the owner will have to share it with you again.",
            PrimaryButtonText = "Continue",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close
        };

        ContentDialogResult result;
        try
        {
            result = await dialog.ShowAsync();
        }
        catch
        {
            return;
        }

        if (result != ContentDialogResult.Primary)
            return;

        var failed = false;
        try
        {
            var errors = (await IxdalorGraphQL.Client.LeaveForAgent.ExecuteAsync(computer.Id)).Errors;
            if (errors is { Count: > 0 })
            {
                IxdalorLog.Warn(nameof(ShellView), $"LeaveForAgent failed for {computer.Id}: {errors[0].Message}", nameof(OnLeaveAgentRequested));
                failed = true;
            }
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(nameof(ShellView), $"LeaveForAgent raised for {computer.Id}: {ex.Message}", nameof(OnLeaveAgentRequested));
            failed = true;
        }

        if (failed)
        {
            FolderToast.Show("Couldn't leave that computer.", IxdalorToastVariant.Error);
            return;
        }

        Browser.ClearIfShowingRemote(computer.Id, null);
        await _sidebarViewModel.LoadAgentsAsync();
    }

    /// <summary>
    /// Leaves a single shared folder on another computer; on success only that computer's entry in
    /// the sidebar is reloaded.
    /// </summary>
    private async void OnLeaveFolderRequested(ComputerViewModel computer, SidebarItem item)
    {
        if (XamlRoot is null || item.Path is not { } path)
            return;

        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = $"Leave \"{item.Name}\"?",
            Content = $"Are you sure you want to leave the folder \"{item.Name}\"? You will lose access to all the files inside. To regain access, the owner will have to share it with you again.",
            PrimaryButtonText = "Confirm",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close
        };

        ContentDialogResult result;
        try
        {
            result = await dialog.ShowAsync();
        }
        catch
        {
            return;
        }

        if (result != ContentDialogResult.Primary)
            return;

        var failed = false;
        try
        {
            var errors = (await IxdalorGraphQL.Client.LeaveUserInvite.ExecuteAsync(computer.Id, path)).Errors;
            if (errors is { Count: > 0 })
            {
                IxdalorLog.Warn(nameof(ShellView), $"LeaveUserInvite failed for {computer.Id}/{path}: {errors[0].Message}", nameof(OnLeaveFolderRequested));
                failed = true;
            }
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(nameof(ShellView), $"LeaveUserInvite raised for {computer.Id}/{path}: {ex.Message}", nameof(OnLeaveFolderRequested));
            failed = true;
        }

        if (failed)
        {
            FolderToast.Show("Couldn't leave that folder.", IxdalorToastVariant.Error);
            return;
        }

        Browser.ClearIfShowingRemote(computer.Id, path);
        await computer.LoadAsync();
    }

    /// <summary>
    /// The router reports folders whose content changed; the browser refreshes only if it is
    /// showing one of them.
    /// </summary>
    private void OnFoldersChanged(IReadOnlySet<string> sris)
    {
        Browser.RefreshIfShowing(sris);
    }

    private async void OnTransferLimitExceeded(TransferLimitInfo info)
    {
        if (XamlRoot is null) return;
        // Shows the transfer limit dialog with the job size, quota and limit kind the router
        // reported.
        await TransferLimitDialog.ShowAsync(XamlRoot, info.JobSize, info.Quota, info.Kind);
    }

    internal SidebarItem CurrentFolder => Browser.CurrentFolderItem;

    internal void FocusSearch()
    {
        SwitchSection(AppSection.Files);
        Toolbar.FocusSearch();
    }

    /// <summary>
    /// Opens a sidebar folder in the files section, first turning a remote item for this computer
    /// into a local one.
    /// </summary>
    internal void SeedFolder(SidebarItem item)
    {
        SwitchSection(AppSection.Files);
        Browser.ShowFolder(OwnFolderAsLocal(item));
    }

    /// <summary>
    /// Raised after the "Can't Open Link" dialog closes for a link that did not resolve.
    /// </summary>
    public event Action? LinkFailed;

    /// <summary>
    /// Opens a deep link in the files section; a link with no agent id fails straight away without
    /// asking the browser.
    /// </summary>
    internal async void SeedLink(SidebarItem link)
    {
        SwitchSection(AppSection.Files);

        var landing = link.AgentId is { } agentId
            ? await Browser.ShowLinkAsync(OwnFolderAsLocal(link), agentId)
            : null;
        if (landing is null)
        {
            await ShowLinkFailedAsync();
            LinkFailed?.Invoke();
            return;
        }

        // Only file landings go further; a folder landing is already shown by the browser.
        if (landing is not DeepLinkLanding.File { Entry: var entry })
            return;

        // Selection updates and reveal happen only when the landing differs from the current
        // selection or the detail pane is hidden, so an already-shown entry is not reloaded.
        var changed = !Equals(_primarySelection, entry);
        if (changed)
        {
            UpdateCommentsSelection(entry);
        }

        // Playable entries and images are revealed; other files are only selected for comments.
        if (entry.IsPlayable || entry.Type == Ixdalor.Core.Models.EntryType.Image)
        {
            // Reveal it only when it isn't already on screen, and never autoplay.
            if (changed || DetailPane.Visibility != Visibility.Visible)
            {
                RevealInDetail(entry, autoPlay: false);
            }
        }
    }

    /// <summary>
    /// Any failure to show this dialog, including another dialog being open, is swallowed, and
    /// LinkFailed is still raised by the caller.
    /// </summary>
    private async Task ShowLinkFailedAsync()
    {
        if (XamlRoot is null) return;
        try
        {
            var dialog = new ContentDialog
            {
                XamlRoot = XamlRoot,
                Title = "Can't Open Link",
                Content = "It may have been moved or deleted, you may not have access to it, or its computer may be offline.",
                CloseButtonText = "OK",
                DefaultButton = ContentDialogButton.Close
            };
            await dialog.ShowAsync();
        }
        catch
        {
        }
    }

    /// <summary>
    /// A remote-folder item whose agent is this computer, turned back into a local folder.
    /// Other items pass through untouched.
    /// </summary>
    private SidebarItem OwnFolderAsLocal(SidebarItem item) =>
        item.Kind == SidebarItemKind.RemoteFolder && item.AgentId is { } agentId &&
        agentId == _localAgentId
            ? new SidebarItem
            {
                Name = item.Name,
                Kind = SidebarItemKind.LocalFolder,
                Glyph = item.Glyph,
                Path = item.Path
            }
            : item;

    /// <summary>
    /// Jump from the transfers list to a folder: switch to files and show the item as given.
    /// </summary>
    private void OnShowInIxdalor(SidebarItem item)
    {
        SwitchSection(AppSection.Files);
        Browser.ShowFolder(item);
    }

    private void OnInFlightChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only the count and cap properties affect the badge; other store changes are ignored.
        if (e.PropertyName is nameof(InFlightTransfersStore.InFlightCount) or nameof(InFlightTransfersStore.IsCapped))
            UpdateTransfersBadge();
    }

    private void UpdateTransfersBadge()
    {
        if (_inFlight is null) return;
        Strip.SetTransfersBadge(_inFlight.InFlightCount, _inFlight.IsCapped);
    }

    private void OnUnseenLinksChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(UnseenLinkActivityStore.HasUnseen))
            UpdateLinksDot();
    }

    /// <summary>
    /// The dot shows only when upload links are entitled, the links section is not already on
    /// screen, and the store reports unseen activity.
    /// </summary>
    private void UpdateLinksDot()
    {
        Strip.SetLinksActivityDot((_subscription?.HasEntitlement(FeatureEntitlement.UploadLinks) ?? false) &&
                                  LinksSection.Visibility != Visibility.Visible &&
                                  _unseenLinks?.HasUnseen == true);
    }

    private void OnUserPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a change of CurrentUser updates the strip's avatar and details.
        if (e.PropertyName == nameof(UserManager.CurrentUser))
            ApplyUser();
    }

    private void OnAuthPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // When auth drops to Unauthorized the view clears per-account state: sidebar, agent
        // subscriptions, comments, support, billing, and the refresh flags so the next Update
        // behaves like a first load.
        if (e.PropertyName == nameof(AuthManager.State) &&
            sender is AuthManager auth &&
            auth.State == AuthState.Unauthorized)
        {
            _sidebarViewModel.Reset();
            _helper?.Subscriptions.ClearAsync();
            ResetCommentsSession();
            Support.Reset();
            Strip.SetSupportActive(false);
            // Billing is left for files before it is unbound, so a signed-out viewer is not left
            // on an unbound section.
            if (BillingSection.Visibility == Visibility.Visible)
                SwitchSection(AppSection.Files);
            BillingSection.Unbind();
            _refreshBaselineSet = false;
            _skipNextActivationRefresh = false;
        }

        // A new auth token generation retries the sidebar loads that failed.
        if (e.PropertyName == nameof(AuthManager.AuthTokenGeneration))
        {
            _sidebarViewModel.RefreshFailedAsync();
        }
    }

    private void OnAppRefreshRequested()
    {
        if (_helperClient is { } client)
            _ = _sidebarViewModel.RefreshLocalAsync(client);
    }

    /// <summary>
    /// Helper events carry agent ids as strings; ids that are not GUIDs are ignored.
    /// </summary>
    private void OnAgentNodeIdChanged(string agentId, string nodeId)
    {
        if (Guid.TryParse(agentId, out var guid))
            _sidebarViewModel.UpdateNodeId(guid, nodeId);
    }

    private void OnAgentPresenceChanged(string agentId, bool online, string nodeId)
    {
        if (Guid.TryParse(agentId, out var guid))
            _sidebarViewModel.UpdatePresence(guid, online, nodeId);
    }

    private void OnAgentSharedFoldersChanged(string agentId)
    {
        _ = _sidebarViewModel.SharedFoldersChangedAsync(agentId);
    }

    private void OnAccessChanged(string agentId, AccessChange change)
    {
        _ = _sidebarViewModel.AccessChangedAsync(agentId, change);
    }

    /// <summary>
    /// Whenever the roster loads, the helper's agent subscriptions are reset to exactly the loaded
    /// agents.
    /// </summary>
    private void OnRosterLoaded(IReadOnlyList<string> agentIds)
    {
        _helper?.Subscriptions.SetAgentsAsync(agentIds);
    }

    private void ApplyUser()
    {
        var user = _user?.CurrentUser;
        Strip.SetUser(user?.Name, user?.Email, user?.ProfilePictureUrl);
    }

    /// <summary>
    /// The cache banner is hidden only while the mount banner is visible and the files section is
    /// active; either condition ending lets it show again.
    /// </summary>
    private void ApplyCacheBannerPrecedence() =>
        CacheBanner.SetSuppressed(_mountBannerVisible && _activeSectionIsFiles);

    /// <summary>
    /// Makes exactly one section visible and updates the strip, banners, links dot and detail gate
    /// to match.
    /// </summary>
    private void SwitchSection(AppSection section)
    {
        var wasBilling = BillingSection.Visibility == Visibility.Visible;
        FilesSection.Visibility = section == AppSection.Files ? Visibility.Visible : Visibility.Collapsed;
        TransfersSection.Visibility = section == AppSection.Transfers ? Visibility.Visible : Visibility.Collapsed;
        LinksSection.Visibility = section == AppSection.Links ? Visibility.Visible : Visibility.Collapsed;
        BillingSection.Visibility = section == AppSection.Billing ? Visibility.Visible : Visibility.Collapsed;
        SettingsSection.Visibility = section == AppSection.Settings ? Visibility.Visible : Visibility.Collapsed;
        // The blocking overlay is lifted on the billing section, where the subscription can be
        // fixed.
        BlockOverlay.SetSuppressed(section == AppSection.Billing);
        // OnShown runs only on entering billing, not when billing is selected again while showing.
        if (section == AppSection.Billing && !wasBilling)
            BillingSection.OnShown();
        Strip.SetActiveSection(section);
        // The links dot depends on whether the links section is visible, so it is recomputed after
        // the switch.
        UpdateLinksDot();
        _activeSectionIsFiles = section == AppSection.Files;
        ApplyCacheBannerPrecedence();
        ApplyDetailGate();
    }

    /// <summary>
    /// Focus left an element in this window: once things settle, take it back if nothing holds it.
    /// </summary>
    private void OnFocusLostAnywhere(object? sender, FocusManagerLostFocusEventArgs e)
    {
        // Only losses inside this window count, and focus is checked after the dispatcher runs so
        // a move to another element in the window is seen first.
        if (e.OldFocusedElement is not UIElement old || old.XamlRoot != XamlRoot) return;
        DispatcherQueue.TryEnqueue(TakeFocusIfNothingHasIt);
    }

    private void OnFocusMovedAnywhere(object? sender, FocusManagerGotFocusEventArgs e)
    {
        // A ScrollViewer in this window has taken keyboard focus: hand it to the page instead.
        if (e.NewFocusedElement is not ScrollViewer viewer || viewer.XamlRoot != XamlRoot) return;

        DispatcherQueue.TryEnqueue(() =>
        {
            // Rechecked after dispatch: focus is taken only if the scroll viewer still holds it
            // and no popup is open.
            if (XamlRoot is not null && !AnyPopupOpen() &&
                FocusManager.GetFocusedElement(XamlRoot) == viewer)
            {
                Focus(FocusState.Programmatic);
            }
        });
    }

    /// <summary>
    /// Tunnelling shortcuts for the files section; text inputs keep their keys, and play/pause goes
    /// to the player before history navigation.
    /// </summary>
    private void OnShellPreviewKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (FilesSection.Visibility != Visibility.Visible)
            return;

        var focused = FocusManager.GetFocusedElement(XamlRoot);
        if (focused is TextBox or PasswordBox or AutoSuggestBox or RichEditBox)
            return;

        // Play/pause is handled here only if the detail pane is visible and the player accepts the
        // key; otherwise it falls through unhandled.
        if (ShortcutCatalog.Player.PlayPause.Matches(e) &&
            DetailPane.Visibility == Visibility.Visible &&
            Detail.TryHandlePlayerKey(e))
        {
            e.Handled = true;
            return;
        }

        if (ShortcutCatalog.FileBrowser.HistoryBack.Matches(e))
        {
            Browser.NavigateHistory(back: true);
        }
        else if (ShortcutCatalog.FileBrowser.HistoryForward.Matches(e))
        {
            Browser.NavigateHistory(back: false);
        }
        else if (ShortcutCatalog.FileBrowser.OpenSelectedFolder.Matches(e))
        {
            Browser.OpenSelectedFolder();
        }
        else
        {
            // Keys that match none of these shortcuts are left unhandled for the children.
            return;
        }

        e.Handled = true;
    }

    private void TakeFocusIfNothingHasIt()
    {
        // Takes focus only when no element in this window has it and no popup is open, so focus is
        // not pulled from a dialog or flyout.
        if (XamlRoot is not null && !AnyPopupOpen() && FocusManager.GetFocusedElement(XamlRoot) is null)
            Focus(FocusState.Programmatic);
    }

    /// <summary>
    /// Whether a popup is open above the app right now.
    /// </summary>
    private bool AnyPopupOpen() =>
        XamlRoot is not null && VisualTreeHelper.GetOpenPopupsForXamlRoot(XamlRoot).Count > 0;

    /// <summary>
    /// Bubbling shortcuts for the files section, checked in order: comments chords, the
    /// detail-panel toggle, then image and player keys while the detail pane is visible.
    /// </summary>
    private void OnShellKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (FilesSection.Visibility != Visibility.Visible)
            return;

        var focused = FocusManager.GetFocusedElement(XamlRoot);
        var typingInTextBox = focused is TextBox or PasswordBox or AutoSuggestBox or RichEditBox;
        if (typingInTextBox)
            return;

        // While the comment composer has focus, plain keys belong to it; holding Ctrl lets chords
        // through to the shortcuts below.
        var ctrlHeld = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Control)
            .HasFlag(CoreVirtualKeyStates.Down);
        if (_commentsSession?.ComposerInputFocused == true && CommentsPane.Visibility == Visibility.Visible && !ctrlHeld)
            return;

        if (TryHandleCommentsKey(e)) { e.Handled = true; return; }

        if (ShortcutCatalog.Player.TogglePanel.Matches(e))
        {
            // Closing the panel also closes the comments.
            var opening = DetailPane.Visibility != Visibility.Visible;
            ToggleDetail();
            if (!opening && CommentsPane.Visibility == Visibility.Visible)
            {
                CloseComments();
            }
            e.Handled = true;
            return;
        }

        if (DetailPane.Visibility != Visibility.Visible)
            return;

        if (Detail.TryHandleImageKey(e))
        {
            e.Handled = true;
            return;
        }

        if (Detail.TryHandlePlayerKey(e))
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Image fullscreen hides the strip, banners, sidebar, toolbar, browser and comments so the
    /// detail pane fills the files section, then restores the saved visibility and width on exit.
    /// </summary>
    private void OnImageFullscreenChanged(bool fullscreen)
    {
        if (fullscreen)
        {
            _preFullscreenDetailWidth = DetailPane.Width;
            _preFullscreenSidebarVisibility = SidebarPane.Visibility;
            Strip.Visibility = Visibility.Collapsed;
            BannerRow.Visibility = Visibility.Collapsed;
            SidebarPane.Visibility = Visibility.Collapsed;
            Toolbar.Visibility = Visibility.Collapsed;
            Browser.Visibility = Visibility.Collapsed;
            DetailDragHandle.Visibility = Visibility.Collapsed;
            _preFullscreenCommentsVisibility = CommentsPane.Visibility;
            CommentsPane.Visibility = Visibility.Collapsed;
            // MinWidth is cleared before the width is zeroed, otherwise column 1 would keep
            // ContentReservedWidth and the detail pane could not take the whole row.
            FilesSection.ColumnDefinitions[1].MinWidth = 0;
            FilesSection.ColumnDefinitions[1].Width = new GridLength(0);
            FilesSection.ColumnDefinitions[2].Width = new GridLength(1, GridUnitType.Star);
            // A NaN width lets the detail pane stretch to its star-sized column instead of a fixed
            // width.
            DetailPane.Width = double.NaN;
        }
        else
        {
            FilesSection.ColumnDefinitions[1].MinWidth = ContentReservedWidth;
            FilesSection.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Star);
            FilesSection.ColumnDefinitions[2].Width = GridLength.Auto;
            DetailPane.Width = _preFullscreenDetailWidth;
            DetailDragHandle.Visibility = Visibility.Visible;
            CommentsPane.Visibility = _preFullscreenCommentsVisibility;
            Browser.Visibility = Visibility.Visible;
            Toolbar.Visibility = Visibility.Visible;
            SidebarPane.Visibility = _preFullscreenSidebarVisibility;
            BannerRow.Visibility = Visibility.Visible;
            Strip.Visibility = Visibility.Visible;
        }

        // Raised after the layout change so listeners see the final state.
        ImageFullscreenChanged?.Invoke(fullscreen);
    }

    public event Action<bool>? ImageFullscreenChanged;

    private void OnSidebarItemSelected(SidebarItem item)
    {
        Browser.ShowFolder(item);
    }

    // ---- Preview (detail panel) ----

    private void OnPrimarySelectionChanged(FolderEntry? entry)
    {
        // Folders are ignored — the previous selection stays on display.
        if (entry is null || !entry.IsNavigableFolder)
        {
            // A null selection still passes through here, so clearing the selection clears the
            // comments and the detail pane.
            UpdateCommentsSelection(entry);
            if (DetailPane.Visibility == Visibility.Visible)
            {
                RenderSelectionInDetail();
            }
        }
    }

    /// <summary>
    /// Shows whatever _primarySelection holds, without autoplay, and redraws the comment
    /// annotations over it.
    /// </summary>
    private void RenderSelectionInDetail()
    {
        ShowInDetail(_primarySelection, ResolveNodeIdFor(_primarySelection), autoPlay: false);
        RenderAnnotations();
    }

    private void ShowInDetail(FolderEntry? entry, string? nodeId, bool autoPlay)
    {
        Detail.ShowEntry(entry, nodeId, autoPlay);
        if (entry is { IsPlayable: true })
        {
            // Remember whether the folder a playable was opened from can be edited.
            _playerFolderCanEdit = Browser.ViewModel.CanEditCurrentFolder;
        }
        RefreshPlayerLinkOffer();
    }

    /// <summary>
    /// Whether the player offers to create a new link, recomputed when the entitlement or the
    /// played entry changes.
    /// </summary>
    private void RefreshPlayerLinkOffer()
    {
        // Offered only when the folder the playable came from was editable and the player's entry
        // has an SRI and is not an invented folder; the entitlement is passed along separately.
        Detail.SetLinkOffered(
            _playerFolderCanEdit && Detail.PlayerEntry is { Sri: not null, IsInventedFolder: false },
            Browser.ViewModel.UploadLinkEntitled);
    }

    private void OnPlayerCreateLinkRequested(FolderEntry entry)
    {
        // Entitled viewers go straight to the create dialog for this one entry; others are sent to
        // billing.
        if (Browser.ViewModel.UploadLinkEntitled)
        {
            OnCreateUploadLinkRequested([entry]);
            return;
        }

        OnUploadLinkUpgradeRequested();
    }

    private string? ResolveNodeIdFor(FolderEntry? entry)
    {
        // Local and agentless entries get no node id; remote ones resolve it from the sidebar
        // roster, which can return null.
        return entry?.AgentId is not { } agentId || agentId == _localAgentId
            ? null
            : _sidebarViewModel.ResolveNodeId(agentId);
    }

    private void OnPreviewRequested(FolderEntry entry)
    {
        // Reveal the detail panel and start playing.
        RevealInDetail(entry, autoPlay: true);
    }

    /// <summary>
    /// Opens the detail pane if needed, giving it an initial or clamped width, then shows the entry
    /// and updates the detail gate.
    /// </summary>
    private void RevealInDetail(FolderEntry entry, bool autoPlay)
    {
        var nodeId = ResolveNodeIdFor(entry);

        if (DetailPane.Visibility != Visibility.Visible)
        {
            DetailPane.Visibility = Visibility.Visible;
            EnsureDetailWidthInitialized();
            DetailPane.Width = ClampDetailWidth(DetailPane.Width);
        }

        ShowInDetail(entry, nodeId, autoPlay);
        ApplyDetailGate();
    }

    private void ApplyDetailGate()
    {
        // The detail pane is active only in the files section, while visible, with no tracked
        // dialog open.
        Detail.SetActive(
            _activeSectionIsFiles &&
            DetailPane.Visibility == Visibility.Visible &&
            _openDialogs.Count == 0);
    }

    private void OnAppFocusChanged(object? sender, FocusManagerGotFocusEventArgs e)
    {
        if (XamlRoot is null)
            return;

        // A ContentDialog opened above the app: track it, gate the detail panel while it is
        // up, and remember whether playback should resume once the last one closes.
        var wasEmpty = _openDialogs.Count == 0;
        var foreign = false;
        foreach (var popup in VisualTreeHelper.GetOpenPopupsForXamlRoot(XamlRoot))
        {
            // HashSet.Add returns false for dialogs already tracked, so each dialog gets exactly
            // one Closed handler.
            if (popup.Child is ContentDialog dialog && _openDialogs.Add(dialog))
            {
                dialog.Closed += OnDialogClosed;
                foreign = true;
            }
        }

        if (foreign)
        {
            if (wasEmpty)
            {
                _resumeAfterDialogs = Detail.IsPlaying;
            }
            ApplyDetailGate();
        }
    }

    private void OnDialogClosed(ContentDialog sender, ContentDialogClosedEventArgs args)
    {
        sender.Closed -= OnDialogClosed;
        // A dialog no longer in the set, for example after Detach cleared it, changes nothing.
        if (!_openDialogs.Remove(sender))
            return;

        ApplyDetailGate();

        // Playback resumes only after the last tracked dialog closes, and only if it was playing
        // when the first opened.
        if (_openDialogs.Count == 0 && _resumeAfterDialogs)
        {
            _resumeAfterDialogs = false;
            Detail.ResumePlayer();
        }
    }

    /// <summary>
    /// The support button toggles the support panel; opening it hides the shortcuts panel, so at
    /// most one of the two is open.
    /// </summary>
    private async void OnSupportRequested()
    {
        if (Support.IsOpen)
        {
            Support.Hide();
            Strip.SetSupportActive(false);
            return;
        }

        if (Shortcuts.IsOpen)
            Shortcuts.Hide();

        var user = _user?.CurrentUser;
        Strip.SetSupportActive(true);
        await Support.ShowAsync(user?.Id, user?.Name, user?.Email);
    }

    /// <summary>
    /// Opens support without toggling: an already-open panel stays open.
    /// </summary>
    private void OpenSupport()
    {
        if (!Support.IsOpen)
            OnSupportRequested();
    }

    /// <summary>
    /// Opens support with a prepared message from the player, even if the panel is already open.
    /// </summary>
    private async void OnPlayerContactSupportRequested(string message)
    {
        if (Shortcuts.IsOpen)
            Shortcuts.Hide();

        var user = _user?.CurrentUser;
        Strip.SetSupportActive(true);
        await Support.ShowNewMessageAsync(message, user?.Id, user?.Name, user?.Email);
    }

    private void OnBillingSectionRequested()
    {
        SwitchSection(AppSection.Billing);
    }

    /// <summary>
    /// Mirror of the support toggle: opening shortcuts hides support, and a second press closes
    /// shortcuts.
    /// </summary>
    private void OnShortcutsRequested()
    {
        if (Shortcuts.IsOpen)
        {
            Shortcuts.Hide();
            return;
        }

        if (Support.IsOpen)
        {
            Support.Hide();
            Strip.SetSupportActive(false);
        }

        Strip.SetShortcutsActive(true);
        Shortcuts.Show();
    }

    /// <summary>
    /// Asks for confirmation, closes both overlays, then logs out; the rest of the sign-out cleanup
    /// follows from the auth state change.
    /// </summary>
    private async void OnLogoutRequested()
    {
        var auth = _auth;
        if (auth is null || XamlRoot is null)
            return;

        if (!await LogoutConfirmation.ConfirmAsync(XamlRoot))
            return;

        Support.Hide();
        Strip.SetSupportActive(false);
        Shortcuts.Hide();
        Strip.SetShortcutsActive(false);
        await LogoutSafelyAsync(auth);
    }

    /// <summary>
    /// A failed logout is logged and not rethrown, since the caller is an async void handler.
    /// </summary>
    private static async Task LogoutSafelyAsync(AuthManager auth)
    {
        try
        {
            await auth.LogoutAsync();
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(nameof(ShellView), "Logout failed.", ex, nameof(LogoutSafelyAsync));
        }
    }

    // ---- Toolbar / detail-panel behaviour ----

    private void ToggleSidebar()
    {
        SidebarPane.Visibility = SidebarPane.Visibility == Visibility.Visible
            ? Visibility.Collapsed
            : Visibility.Visible;
    }

    private void ToggleDetail()
    {
        DetailPane.Visibility = DetailPane.Visibility == Visibility.Visible
            ? Visibility.Collapsed
            : Visibility.Visible;

        if (DetailPane.Visibility == Visibility.Visible)
        {
            // First open fills the right column; every show after that keeps the width
            // the viewer pulled it to inside this window.
            EnsureDetailWidthInitialized();
            DetailPane.Width = ClampDetailWidth(DetailPane.Width);

            // Selections made while the pane was hidden were not rendered, so the current
            // selection is drawn on every open.
            RenderSelectionInDetail();
        }
        ApplyDetailGate();
    }

    private void OnDragHandlePressed(object sender, PointerRoutedEventArgs e)
    {
        // _dragging stays false when pointer capture fails, so moves are ignored for that press.
        _dragging = DetailDragHandle.CapturePointer(e.Pointer);
        // Positions are taken relative to this control so press and move use the same coordinate
        // space.
        _dragStartX = e.GetCurrentPoint(this).Position.X;
        _dragStartWidth = DetailPane.ActualWidth;
        e.Handled = true;
    }

    private void OnDragHandleMoved(object sender, PointerRoutedEventArgs e)
    {
        if (!_dragging)
            return;

        // The divider sits on the detail pane's left edge: pulling it left widens the
        // pane, pulling it right narrows it.
        var delta = _dragStartX - e.GetCurrentPoint(this).Position.X;
        // For example, pressed at X 800 with width 400 and moved to X 750: delta 50, so the
        // requested width is 450 before clamping.
        DetailPane.Width = ClampDetailWidth(_dragStartWidth + delta);
        e.Handled = true;
    }

    private void OnDragHandleReleased(object sender, PointerRoutedEventArgs e)
    {
        if (_dragging)
        {
            _dragging = false;
            DetailDragHandle.ReleasePointerCaptures();
        }
    }

    /// <summary>
    /// Limits the detail width to what remains after the visible sidebar, visible comments and the
    /// browser's reserved space. With a 1400 files section, 240 sidebar and 300 comments, 600 is
    /// left, so widths are clamped to 300 to 600; when less than 300 is left, the pane still keeps
    /// 300.
    /// </summary>
    private double ClampDetailWidth(double width)
    {
        var sidebarWidth = SidebarPane.Visibility == Visibility.Visible
            ? SidebarPane.ActualWidth
            : 0;
        var commentsWidth = CommentsPane.Visibility == Visibility.Visible
            ? CommentsPane.ActualWidth
            : 0;

        var availableWidth = FilesSection.ActualWidth - sidebarWidth - commentsWidth - ContentReservedWidth;
        var maxWidth = Math.Max(DetailMinWidth, availableWidth);

        return Math.Clamp(width, DetailMinWidth, maxWidth);
    }

    /// <summary>
    /// For a 1400 files section with a 240 sidebar, 1160 remains and the default is 580; before
    /// layout, when no width is known, 600 is used, and the result never drops below 300.
    /// </summary>
    private double DefaultDetailWidth()
    {
        // Half the space the sidebar doesn't occupy.
        var sidebar = SidebarPane.Visibility == Visibility.Visible ? SidebarPane.ActualWidth : 0;
        var contentArea = FilesSection.ActualWidth - sidebar;
        return Math.Max(DetailMinWidth, contentArea > 0 ? contentArea * 0.50 : 600);
    }

    private void EnsureDetailWidthInitialized()
    {
        if (_detailWidthInitialized)
            return;
        // The flag is set before the width is applied, so only the first open ever computes a
        // default.
        _detailWidthInitialized = true;

        DetailPane.Width = ClampDetailWidth(DefaultDetailWidth());
    }

    /// <summary>
    /// Keeps the pane widths in proportion when the files section resizes, and records the new
    /// width for the next event.
    /// </summary>
    private void OnFilesSectionSizeChanged(object sender, SizeChangedEventArgs e)
    {
        var currentWidth = e.NewSize.Width;

        // The saved comments width waits for the first non-zero files section width, since
        // clamping needs a real layout.
        EnsureCommentsWidth();

        if (CommentsPane.Visibility == Visibility.Visible && _commentsWidthInitialized)
        {
            CommentsPane.Width = ClampCommentsWidth(CommentsPane.Width);
        }

        // The detail pane keeps its share of the old width: at 400 of 1200 it requests 500 when
        // the section grows to 1500. Changes of half a pixel or less are ignored, as is the first
        // event, when no previous width exists.
        if (_lastFilesAreaWidth > 0 &&
            currentWidth > 0 &&
            Math.Abs(currentWidth - _lastFilesAreaWidth) > 0.5 &&
            DetailPane.Visibility == Visibility.Visible &&
            _detailWidthInitialized)
        {
            var oldWidth = DetailPane.ActualWidth;
            var ratio = oldWidth / _lastFilesAreaWidth;
            DetailPane.Width = ClampDetailWidth(currentWidth * ratio);
        }

        _lastFilesAreaWidth = currentWidth;
    }

    /// <summary>
    /// Builds a comments session and composer for this service and wires them into the view; with
    /// the same service and an existing session, it does nothing.
    /// </summary>
    private void EnsureCommentsSession(CommentsService comments)
    {
        if (ReferenceEquals(_commentsService, comments) && _commentsSession is not null)
            return;

        if (_commentsSession is not null)
            _commentsSession.PropertyChanged -= OnCommentsSessionPropertyChanged;

        // The pending store belongs to the service, so subscribe once per service.
        if (!ReferenceEquals(_commentsService, comments))
        {
            if (_commentsService is not null)
                _commentsService.PendingStore.Changed -= OnPendingCommentsChanged;
            comments.PendingStore.Changed += OnPendingCommentsChanged;
        }

        _commentsService = comments;
        _commentsSession = comments.MakeSession();
        _commentsSession.PropertyChanged += OnCommentsSessionPropertyChanged;

        // The composer reads private-comment entitlement, the playhead and the pause action
        // through lambdas, so it always uses the current subscription and player.
        _commentsComposerViewModel = comments.MakeComposerViewModel(
            _commentsSession,
            () => _subscription?.HasEntitlement(FeatureEntitlement.PrivateComments) ?? false,
            () => Detail.CurrentPlayheadReading(),
            () => Detail.PausePlayer());

        _commentsComposer.Bind(_commentsComposerViewModel);

        EnsureCommentsWidth();
        // The panel's visibility is restored from the saved preference each time a session is
        // built.
        CommentsPane.Visibility = UserPreferences.CommentsPanelVisible
            ? Visibility.Visible
            : Visibility.Collapsed;

        ApplyCommentsPaneActive();
        // The new session starts from whatever the browser already has selected.
        UpdateCommentsSelection(_primarySelection);
        RenderComments();
        RenderScrubMarker();
    }

    /// <summary>
    /// Drops the session and its composer on sign-out and clears the panel and badge; a later
    /// Update builds new ones.
    /// </summary>
    private void ResetCommentsSession()
    {
        if (_commentsSession is not null)
        {
            _commentsSession.PropertyChanged -= OnCommentsSessionPropertyChanged;
            _commentsSession.Teardown();
            _commentsSession = null;
        }

        if (_commentsService is not null)
            _commentsService.PendingStore.Changed -= OnPendingCommentsChanged;
        _commentsComposerViewModel = null;
        _commentsService = null;
        // The selection is cleared too, so a later session does not start on the previous
        // account's entry.
        _primarySelection = null;
        CommentsPanel.Apply(null, null, null, null);
        UpdateCommentsBadge();
    }

    private void ApplyCommentsPaneActive()
    {
        _commentsComposer.SetPlayheadTrackingActive(CommentsPane.Visibility == Visibility.Visible);
    }

    private void WireCommentsPanel()
    {
        // Handlers here look up _commentsSession when they fire, so they follow session
        // replacement and do nothing while no session exists.
        CommentsPanel.Composer.Content = _commentsComposer;

        CommentsPanel.RefetchRequested += (_, _) => _commentsSession?.Refetch();

        var listView = CommentsPanel.List;
        listView.ToggleSelectionRequested += OnCommentToggleSelection;
        listView.SetResolvedRequested += (rootId, resolved) => _commentsSession?.SetResolvedAsync(resolved, rootId);
        listView.DeleteRequested += messageId => _commentsSession?.DeleteCommentAsync(messageId);
        // Without a session the edit and reply requests complete with false instead of a null
        // task, so awaiting callers still get an answer.
        listView.SaveEditRequested += (messageId, blocks) => _commentsSession?.UpdateCommentAsync(messageId, blocks, null) ?? Task.FromResult(false);
        listView.SendReplyRequested += (parentId, blocks) => _commentsSession?.CreateReplyAsync(parentId, blocks) ?? Task.FromResult(false);
        listView.RenderedReported += ids => _commentsSession?.ReportRendered(ids);
        // Pending comments are keyed by SRI, so retry and dismiss need the currently selected
        // entry's SRI and are skipped without one.
        listView.PendingRetryRequested += id =>
        {
            if (_commentsSession?.SelectedSri is { } sri)
                _commentsService?.PendingStore.Retry(id, sri);
        };
        listView.PendingDismissRequested += id =>
        {
            if (_commentsSession?.SelectedSri is { } sri)
                _commentsService?.PendingStore.Dismiss(id, sri);
        };
    }

    /// <summary>
    /// Maps each session property to the part of the view that shows it; properties not listed here
    /// are ignored.
    /// </summary>
    private void OnCommentsSessionPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(CommentsSession.State):
            case nameof(CommentsSession.SelectedSri):
            case nameof(CommentsSession.SelectedEntryIsOnline):
                RenderComments();
                RenderAnnotations();
                break;

            case nameof(CommentsSession.SelectedCommentId):
                if (_commentsSession is { } session)
                {
                    // The list's highlight follows the session so a selection made elsewhere also
                    // shows in the list.
                    CommentsPanel.List.SelectedCommentId = session.SelectedCommentId;
                }
                RenderAnnotations();
                break;

            case nameof(CommentsSession.AnnotationDraft):
                RenderAnnotations();
                break;

            case nameof(CommentsSession.ComposingMarker):
                RenderScrubMarker();
                break;

            case nameof(CommentsSession.ActiveComposeIntent):
                OnComposeIntentChanged();
                break;

            case nameof(CommentsSession.UnreadCount):
                UpdateCommentsBadge();
                break;

            case nameof(CommentsSession.LastCreatedRootId):
                // After a new thread is created, the list scrolls to its root comment.
                if (_commentsSession?.LastCreatedRootId is { } newId)
                    CommentsPanel.List.ScrollToNewComment(newId);
                break;
        }
    }

    /// <summary>
    /// Pushes the session's viewer, seen state, selection, online state and the pending comments
    /// for the selected SRI into the panel, then the unread badge.
    /// </summary>
    private void RenderComments()
    {
        if (_commentsSession is not { } session)
            return;

        var listView = CommentsPanel.List;
        listView.ViewerId = session.ViewerId;
        listView.LocallySeen = session.LocallySeen;
        listView.SelectedCommentId = session.SelectedCommentId;

        CommentsPanel.Apply(
            session.SelectedSri,
            session.SelectedEntryIsOnline,
            session.State,
            session.SelectedSri is { } sri ? _commentsService?.PendingStore.Pending(sri) : null);

        UpdateCommentsBadge();
    }

    private void OnPendingCommentsChanged(string sri)
    {
        // Pending changes for entries other than the selected one need no redraw.
        if (_commentsSession?.SelectedSri == sri)
            RenderComments();
    }

    private void UpdateCommentsBadge()
    {
        Toolbar.SetCommentsBadge(_commentsSession?.UnreadCount ?? 0);
    }

    /// <summary>
    /// Routes comment key chords; <see cref="CommentsChords"/> holds the rules.
    /// </summary>
    private bool TryHandleCommentsKey(KeyRoutedEventArgs e)
    {
        // No session or composer means no comment chords are handled, so the key falls through to
        // the other shortcuts.
        if (_commentsSession is not { } session || _commentsComposerViewModel is not { } composer)
            return false;

        return CommentsChords.TryHandle(
            new CommentsChords.Context(
                session,
                composer,
                RevealCommentsPanel,
                _commentsComposer.FocusInput,
                Detail.PausePlayer,
                _commentsComposer.TryEscapeRepeat),
            e);
    }

    /// <summary>
    /// An annotation draft always wins; otherwise the selected comment's annotation is drawn only
    /// while the player is paused, and nothing while playing.
    /// </summary>
    private void RenderAnnotations()
    {
        if (_commentsSession is not { } session)
            return;

        var draft = session.AnnotationDraft;
        var selected = draft is null && !Detail.IsPlaying
            ? session.SelectedAnnotation
            : null;
        Detail.ApplyAnnotations(selected, draft);
    }

    private void OnComposeIntentChanged()
    {
        if (_commentsSession is not { } session)
            return;

        if (session.ActiveComposeIntent is not null)
        {
            // A compose begun for a drawing keeps playback running. Otherwise whether it was
            // playing is recorded before pausing, so ending the compose resumes only playback
            // this code stopped.
            if (session.AnnotationDraft is null)
            {
                // The playing state is recorded before pausing, since PausePlayer changes what
                // IsPlaying reports.
                session.SetPausedForComposeResume(Detail.IsPlaying);
                Detail.PausePlayer();
            }
            return;
        }

        // Resume only if this compose was the one that paused playback, and clear the mark so it
        // happens once.
        if (session.PausedForComposeResume)
        {
            session.SetPausedForComposeResume(false);
            Detail.ResumePlayer();
        }
    }

    private void OnPlayerPlayingChanged(bool playing)
    {
        // Playback clears the comment selection.
        if (playing)
        {
            // Starting playback clears the comment selection, and the annotation redraw below then
            // hides the selected annotation.
            _commentsSession?.ClearCommentSelection();
        }

        RenderAnnotations();
    }

    /// <summary>
    /// Toggles a comment's selection and, when that selects it, seeks the player to the comment's
    /// start time on the selected entry.
    /// </summary>
    private void OnCommentToggleSelection(Guid commentId)
    {
        if (_commentsSession is not { } session)
            return;

        session.ToggleCommentSelection(commentId);

        // Deselecting, no SRI or no start time leaves the playhead where it is.
        if (
            session.SelectedCommentId == commentId
            && session.SelectedSri is { Length: > 0 } sri
            && StartTimeFor(session, commentId) is { } timeMs)
        {
            Detail.TrySeekTo(sri, timeMs);
        }
    }

    /// <summary>
    /// Where to jump for this comment: its own start time, else its thread root's.
    /// </summary>
    private static int? StartTimeFor(CommentsSession session, Guid commentId)
    {
        if (session.Snapshot?.Threads is not { } threads)
        {
            return null;
        }

        // A linear scan through every thread and reply; a comment without its own time falls back
        // to its thread root's.
        foreach (var thread in threads)
        {
            foreach (var comment in thread.AllComments)
            {
                if (comment.Id == commentId)
                {
                    return comment.StartTimeMs ?? thread.Root.StartTimeMs;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Passes the selection to the comments session together with whether its computer is online.
    /// </summary>
    private void UpdateCommentsSelection(FolderEntry? entry)
    {
        // The selection is stored even without a session, so a session built later can pick it up.
        _primarySelection = entry;
        if (_commentsSession is not { } session)
            return;

        // Online state by case: no entry gives null; an entry without an agent id or on this
        // computer counts as online; a remote entry takes the sidebar's answer.
        var isOnline = entry?.AgentId is not { } agentId
            ? (bool?)(entry is null ? null : true)
            : agentId == _localAgentId
                ? true
                : _sidebarViewModel.ResolveIsOnline(agentId);

        session.SelectionChanged(entry, isOnline);
    }

    /// <summary>
    /// Opening sizes the pane, lets the detail pane give way and saves the preference; closing goes
    /// through CloseComments.
    /// </summary>
    private void ToggleComments()
    {
        if (CommentsPane.Visibility == Visibility.Visible)
        {
            CloseComments();
            return;
        }

        CommentsPane.Visibility = Visibility.Visible;
        EnsureCommentsWidth();
        // Reclamped on each open because the window or other panes may have changed while it was
        // hidden.
        CommentsPane.Width = ClampCommentsWidth(CommentsPane.Width);
        YieldDetailToComments();
        UserPreferences.CommentsPanelVisible = true;
    }

    /// <summary>
    /// Hides the pane and saves that preference, then clears any composing marker, composer focus
    /// and compose intent in the session.
    /// </summary>
    private void CloseComments()
    {
        if (CommentsPane.Visibility != Visibility.Visible)
            return;

        CommentsPane.Visibility = Visibility.Collapsed;
        UserPreferences.CommentsPanelVisible = false;

        if (_commentsSession is { } session)
        {
            session.DiscardComposingMarker();
            session.SetComposerInputFocused(false);
            // Closing the comments ends the compose intent.
            session.EndCompose();
        }
    }

    /// <summary>
    /// Shows the comments panel if it is hidden; unlike <see cref="ToggleComments"/> it never
    /// closes an open panel.
    /// </summary>
    public void RevealCommentsPanel()
    {
        if (CommentsPane.Visibility == Visibility.Visible)
            return;

        ToggleComments();
    }

    /// <summary>
    /// Routes a compose-marker edge drag: a <c>Start</c> drag moves the start, any other edge
    /// extends the marker.
    /// </summary>
    private void OnComposingMarkerEdgeDragged(PlayerScrubBar.MarkerEdge edge, int milliseconds)
    {
        if (_commentsSession is not { } session)
            return;

        if (edge == PlayerScrubBar.MarkerEdge.Start)
        {
            session.MoveComposingMarkerStart(milliseconds);
        }
        else
        {
            session.ExtendComposingMarker(milliseconds);
        }
    }

    private void OnComposingMarkerPlaybackExtended(int milliseconds)
    {
        // Playback past the marker's end extends it the same way as dragging its end edge.
        _commentsSession?.ExtendComposingMarker(milliseconds);
    }

    private void RenderScrubMarker()
    {
        // A null marker, or no session, clears the marker from the scrub bar.
        Detail.ApplyComposingMarker(_commentsSession?.ComposingMarker);
    }

    // ---- Comments panel resize ----

    private void OnCommentsDragHandlePressed(object sender, PointerRoutedEventArgs e)
    {
        _commentsDragging = CommentsDragHandle.CapturePointer(e.Pointer);
        _commentsDragStartX = e.GetCurrentPoint(this).Position.X;
        _commentsDragStartWidth = CommentsPane.ActualWidth;
        // The handle enters its resize state only when pointer capture succeeded.
        if (_commentsDragging)
            CommentsDragHandle.BeginResize();
        e.Handled = true;
    }

    private void OnCommentsDragHandleMoved(object sender, PointerRoutedEventArgs e)
    {
        if (!_commentsDragging)
            return;

        // Same direction rule as the detail divider: moving left widens the comments pane; the
        // detail pane then gives way as needed.
        var delta = _commentsDragStartX - e.GetCurrentPoint(this).Position.X;
        CommentsPane.Width = ClampCommentsWidth(_commentsDragStartWidth + delta);
        YieldDetailToComments();
        e.Handled = true;
    }

    private void OnCommentsDragHandleReleased(object sender, PointerRoutedEventArgs e)
    {
        if (!_commentsDragging)
            return;

        _commentsDragging = false;
        CommentsDragHandle.EndResize();
        CommentsDragHandle.ReleasePointerCaptures();
        // The width is saved only on release, rounded to whole pixels, not on every move.
        UserPreferences.CommentsPanelWidth = (int)Math.Round(CommentsPane.Width);
    }

    /// <summary>
    /// The visible detail pane is counted at its minimum rather than its real width, so comments
    /// can take room from detail down to that minimum. With 1400 for the section, 240 sidebar, 260
    /// reserved and 300 detail, 600 remains, capped at 480; with 240 or less left, the pane stays
    /// 240 wide.
    /// </summary>
    private double ClampCommentsWidth(double width)
    {
        var sidebarWidth = SidebarPane.Visibility == Visibility.Visible ? SidebarPane.ActualWidth : 0;
        var detailWidth = DetailPane.Visibility == Visibility.Visible ? DetailMinWidth : 0;
        var available = FilesSection.ActualWidth - sidebarWidth - ContentReservedWidth - detailWidth;
        var maximum = available > CommentsMinWidth ? Math.Min(CommentsMaxWidth, available) : CommentsMinWidth;
        // A NaN width, meaning none has been set yet, starts from the default of 300.
        return Math.Clamp(double.IsNaN(width) ? CommentsDefaultWidth : width, CommentsMinWidth, maximum);
    }

    private void EnsureCommentsWidth()
    {
        if (_commentsWidthInitialized || FilesSection.ActualWidth <= 0)
            return;

        _commentsWidthInitialized = true;
        // The saved width goes through the same clamp, so a value saved in a wider window is
        // reduced to fit.
        CommentsPane.Width = ClampCommentsWidth(UserPreferences.CommentsPanelWidth);
    }

    /// <summary>
    /// Single-pane squeeze: widening the comments column narrows the detail pane.
    /// Detail gives ground only down to its own minimum; comments keep first claim on what is left.
    /// </summary>
    private void YieldDetailToComments()
    {
        // Detail is reclamped only once it has a width; an uninitialised pane gets its size when
        // it is first opened.
        if (DetailPane.Visibility == Visibility.Visible && _detailWidthInitialized)
        {
            DetailPane.Width = ClampDetailWidth(DetailPane.Width);
        }
    }
}
