using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using static Ixdalor.Core.DeepLink;
using Ixdalor.Core.Diagnostics;
using Ixdalor.Core.Logging;
using Ixdalor.Features.Comments;
using Ixdalor.Features.ReceivePage;
using Ixdalor.Features.RecentLinks;
using Ixdalor.Features.Sidebar;
using Ixdalor.Features.Support;
using Ixdalor.Features.Transfers;
using Ixdalor.Features.UploadPage;
using Ixdalor.Services;

namespace Ixdalor
{
    /// <summary>
    /// The root of the app UI. Renders based on the helper's <see cref="HelperManager.Phase"/> and the
    /// legacy migrator: first run with a legacy agent routes to the migration surface
    /// (<see cref="LegacyAgentMigrator"/>), then startup phases (connecting / running startup tasks /
    /// ready). All surfaces are built from
    /// shared components — <c>BootSplashView</c>, <c>InitializingView</c>,
    /// <c>StartupTasksView</c>, <c>LegacyMigrationView</c> — plus the <c>LoginView</c> and
    /// <c>ShellView</c>.
    /// </summary>
    public sealed partial class RootView : UserControl
    {
        /// <summary>
        /// Safety net for the <see cref="AuthState.Determining"/> screen: if the agent sits silent for
        /// this long, stop claiming to be still working and point the user at the failure screen's retry
        /// instead (which reconnects the helper's event stream). 10s of dead air is generous.
        /// </summary>
        private static readonly TimeSpan DeterminingWatchdog = TimeSpan.FromSeconds(10);

        /// <summary>
        /// How long a pre-shell screen stays up before the window's support footer appears.
        /// </summary>
        private static readonly TimeSpan SupportFooterDwell = TimeSpan.FromSeconds(20);

        private HelperManager? _helper;
        private LegacyAgentMigrator? _migrator;
        private AuthManager? _auth;
        private bool _wasAuthorized;
        private UserManager? _user;
        private SubscriptionManager? _subscription;
        private TransferRouter? _transferRouter;
        private TransferStore? _transferStore;
        private InFlightTransfersStore? _inFlightStore;
        private CommentsService? _comments;
        private DeviceConnectionMonitor? _deviceConnections;
        private nint _ownerHwnd;
        private SidebarItem? _seedFolder;
        private bool _seedIsLink;
        private bool _seeded;
        private AppServices? _services;

        /// <summary>The upload link page currently shown, if any. Non-null iff <see cref="_uploadPage"/> is.</summary>
        private Guid? _activeUploadLink;

        /// <summary>The upload link page's page-model owner, kept so <see cref="Detach"/> can release it.</summary>
        private UploadLinkPage? _uploadPage;

        /// <summary>The receive (download/review) link page currently shown, if any. Non-null iff <see cref="_receivePage"/> is.</summary>
        private ReceiveLinkRequest? _activeReceiveLink;

        /// <summary>The receive link page's page-model owner, kept so <see cref="Detach"/> can release it.</summary>
        private ReceiveLinkPage? _receivePage;

        /// <summary>
        /// Whether the recent-links list screen's view-model is currently attached. It is attached the
        /// first time the list is shown (see <see cref="ShowsRecentLinks"/>) and detached again as soon
        /// as another surface replaces it.
        /// </summary>
        private bool _recentLinksShown;

        // The support footer's dwell timer and whether it has elapsed (see ArmSupportFooterDwell).
        private CancellationTokenSource? _supportFooterDwellCts;
        private bool _supportFooterDwellElapsed;

        // The idempotent timer watchdog and its one-shot flag (see ArmDeterminingWatchdog /
        // ResetDeterminingWatchdog).
        private CancellationTokenSource? _determiningCts;
        private bool _determiningTimedOut;

        // Set while a background-mode switch from the support footer is running.
        private bool _modeSwitchInFlight;

        /// <summary>
        /// Exposed on the root so <see cref="Ixdalor.Services.AppWindows"/> can chain into the
        /// *window's* OWN maximize state rather than the display area's — see the note on
        /// <c>ImageViewerPanel.FullscreenChanged</c>.
        /// </summary>
        public event Action<bool>? ImageFullscreenChanged;

        public RootView()
        {
            InitializeComponent();

            Initializing.ActionRequested += OnInitializingAction;
            StartupTasksScreen.RestartRequested += () =>
            {
                // _helper is read at click time, so a restart request after Detach does nothing.
                if (_helper is not null)
                {
                    _ = RunActionSafelyAsync(_helper, h => h.RestartHelperAsync());
                }
            };
            Migration.RemoveRequested += OnMigrationRemoveRequested;
            // Each handler goes through RunAuthAction, which reads _auth at click time, so clicks
            // after Detach are ignored.
            Login.LoginRequested += () => RunAuthAction(a => a.LoginAsync());
            Login.SignupRequested += () => RunAuthAction(a => a.SignupAsync());
            Login.LoginWithCodeRequested += () => RunAuthAction(a => a.LoginWithCodeAsync());
            Login.ReopenRequested += () => _auth?.ReopenBrowser();
            Login.CancelRequested += OnCancelRequested;
            RecentLinksScreen.LoginRequested += () => RunAuthAction(a => a.LoginAsync());
            RecentLinksScreen.SignupRequested += () => RunAuthAction(a => a.SignupAsync());
            RecentLinksScreen.OpenRequested += OnRecentLinkOpenRequested;
            Pending.CancelRequested += OnCancelRequested;
            VerifyEmail.LogOutRequested += OnLogOutRequested;

            // Forwarded to MainWindow's (the window's own) FullscreenChanged.
            Shell.ImageFullscreenChanged += fullscreen => ImageFullscreenChanged?.Invoke(fullscreen);
            Shell.LinkFailed += () => LinkFailed?.Invoke();
        }

        /// <summary>
        /// An inbound deep link could not be opened by the shell.
        /// </summary>
        public event Action? LinkFailed;

        /// <inheritdoc cref="ShellView.CurrentFolder"/>
        internal SidebarItem? CurrentFolder => Shell.CurrentFolder;

        /// <summary>Puts keyboard focus in the shell's search box if the shell is currently shown.</summary>
        internal void FocusBrowserSearch()
        {
            if (Shell.Visibility == Visibility.Visible)
            {
                Shell.FocusSearch();
            }
        }

        /// <summary>
        /// Late-constructor handoff from <see cref="MainWindow"/>: hands over the long-lived
        /// <see cref="AppServices"/> (whose <see cref="HelperManager"/> and owned push client survive
        /// the window being recreated) plus the per-window identity. Re-initialising (a recreated
        /// window) detaches the previous window's handlers first so the services' state machine
        /// doesn't double up. <paramref name="context"/>'s <see cref="WindowContext.SeedFolder"/> is
        /// adopted by the shell on first show (dock-on-launch).
        /// </summary>
        public void Initialize(WindowContext context)
        {
            var services = context.Services;

            // Every handler from a previous Initialize is unhooked before the fields are replaced.
            // A recreated window would otherwise receive each event twice and Render against the
            // dead window.
            if (_helper is not null)
            {
                _helper.PropertyChanged -= OnHelperPropertyChanged;
            }

            if (_migrator is not null)
            {
                _migrator.PropertyChanged -= OnMigratorPropertyChanged;
            }

            if (_auth is not null)
            {
                _auth.PropertyChanged -= OnAuthPropertyChanged;
            }

            if (_user is not null)
            {
                _user.PropertyChanged -= OnUserPropertyChanged;
            }

            if (_services is not null)
            {
                _services.RecentLinks.Changed -= OnRecentLinksChanged;
            }

            _services = services;
            services.RecentLinks.Changed += OnRecentLinksChanged;
            _helper = services.Helper;
            _migrator = services.Migrator;
            _auth = services.Auth;
            _user = services.User;
            _subscription = services.Subscription;
            _transferRouter = services.TransferRouter;
            _transferStore = services.TransferStore;
            _inFlightStore = services.InFlight;
            _comments = services.Comments;
            _deviceConnections = services.DeviceConnections;
            _ownerHwnd = context.Hwnd;
            _seedFolder = context.SeedFolder;
            _seedIsLink = context.SeedIsLink;
            _helper.PropertyChanged += OnHelperPropertyChanged;
            _migrator.PropertyChanged += OnMigratorPropertyChanged;

            // _wasAuthorized is seeded from the current state before subscribing. A recreated
            // window that is already signed in must not treat its first event as a fresh sign-in.
            _wasAuthorized = _auth.State == AuthState.Authorized;
            _auth.PropertyChanged += OnAuthPropertyChanged;
            _user.PropertyChanged += OnUserPropertyChanged;
            AcceptTerms.Initialize(_user);
            Render();
        }

        /// <summary>
        /// The window (re)acquired focus — forwarded to <see cref="ShellView.OnWindowActivated"/> only
        /// while the shell is visible.
        /// </summary>
        public void OnWindowActivated()
        {
            if (Shell.Visibility == Visibility.Visible)
            {
                Shell.OnWindowActivated();
            }
        }

        /// <summary>The per-shell refresh buttons were clicked — see <see cref="ShellView.RequestManualRefresh"/>.</summary>
        public void RequestManualRefresh()
        {
            if (Shell.Visibility == Visibility.Visible)
            {
                Shell.RequestManualRefresh();
            }
        }

        /// <summary>⌘/Ctrl+R — see <see cref="ShellView.OnRefreshShortcut"/>.</summary>
        public void OnRefreshShortcut()
        {
            if (Shell.Visibility == Visibility.Visible)
            {
                Shell.OnRefreshShortcut();
            }
        }

        /// <summary>
        /// Releases the per-window handler registrations from the <i>shared</i>
        /// <see cref="AppServices"/> (helper/migrator/auth/user property handlers). Called when this
        /// window is torn down without being recreated (close-to-tray) so the shared services don't
        /// hold references into the dead visual tree; re-initialising via <see cref="Initialize"/>
        /// is still idempotent for the rare recreation path.
        /// </summary>
        public void Detach()
        {
            if (_helper is not null)
            {
                _helper.PropertyChanged -= OnHelperPropertyChanged;
                _helper = null;
            }

            if (_migrator is not null)
            {
                _migrator.PropertyChanged -= OnMigratorPropertyChanged;
                _migrator = null;
            }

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

            CancelDeterminingWatchdog();

            // Tear down the link screens while _services/_ownerHwnd are still set.
            DetachUploadPage();
            _activeUploadLink = null;
            DetachReceivePage();

            if (_services is not null)
            {
                _services.RecentLinks.Changed -= OnRecentLinksChanged;
                // WindowClosed is given the same hwnd as ListShown, so the recent-links state can
                // pair them per window.
                _services.RecentLinks.WindowClosed(_ownerHwnd);
            }
            _recentLinksShown = false;
            RecentLinksScreen.Detach();

            _activeReceiveLink = null;
            Shell.Detach();
        }

        /// <summary>
        /// Shows the upload link page for <paramref name="linkId"/> in place of the normal surface
        /// (see <see cref="Ixdalor.Core.DeepLink.Destination.UploadLink"/>). Replaces any receive link
        /// page and any other upload link page; the same link already showing is left as it is.
        /// </summary>
        internal void ShowUploadLink(Guid linkId)
        {
            if (_services is null)
            {
                return;
            }

            // The same link already showing stays as it is.
            if (_activeUploadLink == linkId && _uploadPage is not null)
            {
                return;
            }

            DetachReceivePage();
            _activeReceiveLink = null;
            DetachUploadPage();

            var page = new UploadLinkPage();
            page.BackRequested += OnUploadPageBackRequested;
            page.Initialize(_services, linkId, _ownerHwnd);
            _uploadPage = page;
            _activeUploadLink = linkId;
            UploadHost.Content = page;
            Render();
        }

        /// <summary>
        /// The upload page's own "Back" — drops back to whatever surface the current state renders.
        /// </summary>
        private void OnUploadPageBackRequested()
        {
            _activeUploadLink = null;
            DetachUploadPage();
            Render();
        }

        /// <summary>
        /// Shows a download or review-link page for the claimed link identified by
        /// <paramref name="request"/> in place of the normal surface — the receiving counterpart to
        /// <see cref="ShowUploadLink"/>. If the page already shown is for the *same* request, this is
        /// a no-op; any other link page is torn down first.
        /// </summary>
        internal void ShowReceiveLink(ReceiveLinkRequest request)
        {
            if (_services is null)
            {
                return;
            }

            if (_activeReceiveLink == request && _receivePage is not null)
            {
                return;
            }

            DetachUploadPage();
            _activeUploadLink = null;
            DetachReceivePage();

            var page = new ReceiveLinkPage();
            page.BackRequested += OnReceivePageBackRequested;
            page.Initialize(_services, request, _ownerHwnd);
            _receivePage = page;
            _activeReceiveLink = request;
            ReceiveHost.Content = page;
            Render();
        }

        /// <summary>
        /// True while the signed-out state should land on the recent-links list instead of the
        /// login prompt (which stays one click away, on the list surface itself).
        /// </summary>
        private bool ShowsRecentLinks => _services is not null
            && _auth is not null
            && _services.RecentLinks.IsLanding(_auth.State);

        private void OnRecentLinksChanged()
        {
            // The landing decision only matters while signed out. In other states a change to the
            // list cannot alter the surface shown.
            if (_auth?.State == AuthState.Unauthorized)
            {
                Render();
            }
        }

        /// <summary>
        /// Clicking a recent-links row: reopens that link's page, the same way the matching deep
        /// link would have.
        /// </summary>
        private void OnRecentLinkOpenRequested(Destination destination)
        {
            switch (destination)
            {
                case Destination.UploadLink uploadLink:
                    ShowUploadLink(uploadLink.Id);
                    break;
                case Destination.DownloadLink download:
                    ShowReceiveLink(new ReceiveLinkRequest(ReceivedLink.Kind.Download, download.Id));
                    break;
                case Destination.ReviewLink review:
                    ShowReceiveLink(new ReceiveLinkRequest(ReceivedLink.Kind.Review, review.Id));
                    break;
            }
        }

        private void OnReceivePageBackRequested()
        {
            _activeReceiveLink = null;
            // Only the page's own Back passes leavingForApp. Replacement by another link or window
            // teardown uses the default false.
            DetachReceivePage(leavingForApp: true);
            Render();
        }

        private void DetachReceivePage(bool leavingForApp = false)
        {
            if (_receivePage is { } page)
            {
                page.BackRequested -= OnReceivePageBackRequested;
                page.Detach(leavingForApp);
                _receivePage = null;
            }
            ReceiveHost.Content = null;
        }

        private void DetachUploadPage()
        {
            if (_uploadPage is { } page)
            {
                page.BackRequested -= OnUploadPageBackRequested;
                page.Detach();
                _uploadPage = null;
            }
            UploadHost.Content = null;
        }

        private void OnHelperPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName is nameof(HelperManager.Phase) or nameof(HelperManager.StatusMessage)
                or nameof(HelperManager.LastHealth) or nameof(HelperManager.StartupTasks)
                or nameof(HelperManager.IsRetrying))
            {
                Render();
            }
        }

        private void OnMigratorPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName is nameof(LegacyAgentMigrator.State) or nameof(LegacyAgentMigrator.DisplayName)
                or nameof(LegacyAgentMigrator.MigrationStep) or nameof(LegacyAgentMigrator.FailureMessage))
            {
                Render();
            }

            // Once the migration completes, bootstrap the helper.
            if (e.PropertyName is nameof(LegacyAgentMigrator.State)
                && _migrator is { State: LegacyMigrationState.Complete })
            {
                // The helper is captured into a local so a Detach between check and call cannot
                // null it mid-expression.
                var helper = _helper;
                if (helper is not null)
                {
                    _ = RunActionSafelyAsync(helper, h => h.BootstrapAsync());
                }
            }
        }

        /// <summary>
        /// Auth flips at runtime — sign-out, expiry, or an interactive sign-in. Any of those needs a
        /// re-render.
        /// </summary>
        private void OnAuthPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName is nameof(AuthManager.State) or nameof(AuthManager.EmailVerified))
            {
                // Clear the pre-shell support panel on sign-out.
                if (sender is AuthManager { State: AuthState.Unauthorized } && _wasAuthorized)
                {
                    PreShellSupport.Reset();
                }

                var isAuthorized = (sender as AuthManager)?.State == AuthState.Authorized;
                // A fresh sign-in ends the recent-links carried downloads.
                if (isAuthorized && !_wasAuthorized)
                {
                    _services?.RecentLinks.EndCarriedDownloads();
                }
                _wasAuthorized = isAuthorized;
                Render();
            }
        }

        /// <summary>
        /// Terms acceptance is independent of auth phase: a user who is authorized and
        /// email-verified can still be blocked by <see cref="AcceptTermsView"/>. Without rendering on
        /// <c>Terms</c> changes, the gate would change underneath <see cref="UserManager.CheckTermsAsync"/>
        /// with no UI wakeup.
        /// </summary>
        private void OnUserPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(UserManager.Terms))
            {
                Render();
            }
        }

        private void Render()
        {
            if (_helper is null || _auth is null || _user is null || _subscription is null
                || _transferRouter is null || _transferStore is null || _inFlightStore is null || _comments is null
                || _services is null)
            {
                return;
            }

            // A link page, once requested, stays up until the user backs out of it — it bypasses the
            // helper/auth phase gates entirely: a link may be opened with no account at all.
            if (_activeUploadLink is not null)
            {
                // Every non-Determining path resets the watchdog. A timer armed earlier could
                // otherwise fire later and set the flag, and the next visit to Determining would
                // show the failure screen immediately.
                ResetDeterminingWatchdog();
                Show(UploadHost);
                return;
            }

            if (_activeReceiveLink is not null)
            {
                ResetDeterminingWatchdog();
                Show(ReceiveHost);
                return;
            }

            // Migration first — and independent of helper connection *and* auth state: a pending
            // migration owns the window until it finishes or fails.
            var migrator = _migrator;
            if (migrator is not null && migrator.RequiresUserAttention)
            {
                ResetDeterminingWatchdog();
                Show(Migration);
                Migration.Update(migrator);
                return;
            }

            if (_helper.Phase != HelperPhase.Ready)
            {
                ResetDeterminingWatchdog();
                RenderHelperPhase();
                return;
            }

            switch (_auth.State)
            {
                case AuthState.Determining:
                    RenderDetermining();
                    break;
                // This case must stay above the plain Unauthorized case: the guard decides between
                // the recent-links list and the login screen.
                case AuthState.Unauthorized when ShowsRecentLinks:
                    ResetDeterminingWatchdog();
                    Show(RecentLinksScreen);
                    // The view-model is attached and availability fetched only on the first Show
                    // after a detach. Later Renders just update the notice.
                    if (!_recentLinksShown)
                    {
                        _recentLinksShown = true;

                        RecentLinksScreen.Attach(new RecentLinksViewModel(
                            _services.RecentLinks,
                            new GraphQLRecentLinkAvailabilityReader(
                                new UploadLinkGraphQL(new Uri(AppEnvironment.ApiUrl), IxdalorHttp.Client))));
                        _ = RecentLinksScreen.RefreshAvailabilityAsync();
                    }

                    RecentLinksScreen.SetNotice(_auth.LoginFailure);
                    break;
                case AuthState.Unauthorized:
                case AuthState.LoggingIn:
                    ResetDeterminingWatchdog();
                    Show(Login);
                    Login.Update(
                        failure: _auth.LoginFailure,
                        loggingIn: _auth.State == AuthState.LoggingIn,
                        codeLoginAvailable: AuthManager.OffersCodeLogin);
                    break;
                case AuthState.Pending:
                    ResetDeterminingWatchdog();
                    Show(Pending);
                    Pending.Update(_auth.PendingUserCode ?? "");
                    break;
                case AuthState.Authorized:
                    ResetDeterminingWatchdog();
                    if (!_auth.EmailVerified)
                    {
                        Show(VerifyEmail);
                        break;
                    }

                    if (RenderTermsGate())
                    {
                        Show(Shell);
                        Shell.Update(_helper, _auth, _user, _subscription, _services.Billing, _transferRouter, _transferStore, _inFlightStore, _services.UnseenLinks, _comments, _deviceConnections, _ownerHwnd);
                        // The seed is consumed on the first render where the shell is actually
                        // shown, which may come several renders after Initialize, once auth and
                        // terms pass.
                        if (!_seeded && _seedFolder is { } seed)
                        {
                            // One-shot dock: the window's launch-time selection is adopted exactly
                            // once, the first time the shell can accept one. After that the shell
                            // owns selection outright.
                            _seeded = true;
                            if (_seedIsLink)
                            {
                                Shell.SeedLink(seed);
                            }
                            else
                            {
                                Shell.SeedFolder(seed);
                            }
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Gates the shell behind <see cref="AcceptTermsView"/> until
        /// <see cref="UserManager.Terms"/> is <see cref="TermsAcceptance.Accepted"/>. Returns true
        /// only in that state. A check failure blocks too rather than falling through to the shell.
        /// </summary>
        private bool RenderTermsGate()
        {
            if (_user is null)
            {
                return false;
            }

            switch (_user.Terms)
            {
                case TermsAcceptance.Accepted:
                    return true;
                case TermsAcceptance.Required:
                    Show(AcceptTerms);
                    return false;
                case TermsAcceptance.CheckFailed:
                    Show(Initializing);
                    Initializing.Update(
                        "Couldn't load your account",
                        isFailure: true,
                        detail: "Check your connection, then try again.",
                        actionLabel: "Retry");
                    return false;
                default:
                    Show(BootSplash);
                    BootSplash.Update("Loading your account...");
                    // For any Terms value other than Accepted, Required or CheckFailed, a check is
                    // started. Its outcome changes Terms, and OnUserPropertyChanged then
                    // re-renders.
                    _ = _user.CheckTermsAsync();
                    return false;
            }
        }

        private void RenderHelperPhase()
        {
            if (_helper is null)
            {
                return;
            }

            switch (_helper.Phase)
            {
                case HelperPhase.Failed:
                    // Explicit startup prereq failures get no detail line; retrying, development and
                    // ordinary failures each get their own hint.
                    Show(Initializing);
                    Initializing.Update(
                        _helper.StatusMessage,
                        isFailure: true,
                        detail: _helper.IsRetrying
                            ? "Ixdalor keeps trying to restart it automatically. You can also restart it now."
                            : _helper.IsPrerequisiteFailure
                                ? null
                                : _helper.IsDevelopment
                                    ? "Start the helper (e.g. `cargo run -p ixdalor-helper -- serve`), then retry."
                                    : "Check that the Ixdalor Agent is installed, or try restarting the helper service.",
                        actionLabel: "Restart Helper");
                    break;
                case HelperPhase.Reconnecting:
                    // A retrying reconnect offers a manual restart; otherwise the splash shows the
                    // helper's status message.
                    if (_helper.IsRetrying)
                    {
                        Show(Initializing);
                        Initializing.Update(_helper.StatusMessage, isFailure: false, actionLabel: "Restart Helper");
                    }
                    else
                    {
                        Show(BootSplash);
                        BootSplash.Update(_helper.StatusMessage);
                    }
                    break;
                case HelperPhase.ReclaimFailed:
                    // Distinct terminal: another helper holds the pipe. Retry re-runs boot from the top.
                    Show(Initializing);
                    Initializing.Update(
                        "Another Ixdalor helper is already running",
                        isFailure: true,
                        detail: _helper.FailureReason
                            ?? "Ixdalor found a helper on its pipe that it couldn't stop automatically. Close it (Task Manager → ixdalor-helper.exe), then click Retry.",
                        actionLabel: "Retry");
                    break;
                case HelperPhase.UpdateRequired:
                    Show(Initializing);
                    Initializing.Update(
                        "Update required",
                        isFailure: true,
                        detail: $"This version of Ixdalor ({_helper.CurrentVersion}) is below the minimum " +
                                $"required ({_helper.MinimumVersion}). Update to continue.",
                        actionLabel: "Update Now");
                    break;
                case HelperPhase.RunningStartupTasks:
                    Show(StartupTasksScreen);
                    StartupTasksScreen.Update(_helper.StartupTasks);
                    break;
                case HelperPhase.StaleServiceInstalled:
                    Show(Initializing);
                    Initializing.Update(
                        "A background agent service is running",
                        isFailure: true,
                        detail: $"The Windows service '{HelperIdentifier.ServiceName}' is running and owns the helper pipe. " +
                                "Stop it to run a helper from source for development. (Stopping is reversible — an Automatic service returns on reboot.)",
                        actionLabel: "Stop Service");
                    break;
                default:
                    Show(BootSplash);
                    BootSplash.Update(_helper.StatusMessage);
                    break;
            }
        }

        private void RenderDetermining()
        {
            // Once the watchdog has fired, the timer is torn down and the failure screen with
            // Retry replaces the splash. The flag stays set until OnInitializingAction or
            // ResetDeterminingWatchdog clears it.
            if (_determiningTimedOut)
            {
                CancelDeterminingWatchdog();
                Show(Initializing);
                Initializing.Update(
                    "Couldn't determine your sign-in state",
                    isFailure: true,
                    detail: "The agent helper is running but hasn't reported its status yet. Try reconnecting.",
                    actionLabel: "Retry");
                return;
            }

            // `Determining` is a *transient* startup state (the helper is still deciding who's
            // logged in). Show a splash instead of the LoginView so signed-in users don't see the
            // login surface flash on every launch.
            Show(BootSplash);
            BootSplash.Update();

            ArmDeterminingWatchdog();
        }

        private void ArmDeterminingWatchdog()
        {
            // The timer is armed only once per Determining episode. Repeated Renders while still
            // Determining must not restart the 10s countdown, or a chatty helper would keep
            // postponing the give-up screen forever.
            if (_determiningCts is not null)
            {
                return; // already armed; one timer per Determining episode, ended by any transition
            }

            var cts = new CancellationTokenSource();
            _determiningCts = cts;
            _ = RunDeterminingWatchdogAsync(cts.Token);
        }

        private async Task RunDeterminingWatchdogAsync(CancellationToken token)
        {
            try
            {
                await Task.Delay(DeterminingWatchdog, token);
            }
            catch (OperationCanceledException)
            {
                return; // superseded — a real state report arrived in time
            }

            // A Cancel that lands just as the delay finishes can let the await complete normally.
            // Re-checking the token means a superseded timer never sets the flag.
            if (token.IsCancellationRequested)
            {
                return;
            }

            // This runs after an await with no ConfigureAwait(false), so it resumes on the UI
            // context that armed it, where touching controls and Render is allowed.
            _determiningTimedOut = true;
            Render();
        }

        private void CancelDeterminingWatchdog()
        {
            _determiningCts?.Cancel();
            _determiningCts?.Dispose();
            _determiningCts = null;
        }

        /// <summary>A real screen is about to replace Determining — the watchdog must not fire over it later.</summary>
        private void ResetDeterminingWatchdog()
        {
            CancelDeterminingWatchdog();
            _determiningTimedOut = false;
        }

        private void Show(UIElement surface)
        {
            BootSplash.Visibility = ReferenceEquals(surface, BootSplash) ? Visibility.Visible : Visibility.Collapsed;
            Initializing.Visibility = ReferenceEquals(surface, Initializing)
                ? Visibility.Visible : Visibility.Collapsed;
            StartupTasksScreen.Visibility = ReferenceEquals(surface, StartupTasksScreen)
                ? Visibility.Visible : Visibility.Collapsed;
            Migration.Visibility = ReferenceEquals(surface, Migration) ? Visibility.Visible : Visibility.Collapsed;
            Login.Visibility = ReferenceEquals(surface, Login) ? Visibility.Visible : Visibility.Collapsed;
            RecentLinksScreen.Visibility = ReferenceEquals(surface, RecentLinksScreen)
                ? Visibility.Visible : Visibility.Collapsed;
            // ListShown is reported on every Show of the list, not only the first attach. Render
            // calls Show repeatedly while Unauthorized.
            if (ReferenceEquals(surface, RecentLinksScreen))
            {
                _services?.RecentLinks.ListShown(_ownerHwnd);
            }

            // Leaving the list detaches its view-model. The next time the list is shown, Render
            // attaches a new one and refreshes availability.
            if (!ReferenceEquals(surface, RecentLinksScreen) && _recentLinksShown)
            {
                _recentLinksShown = false;
                RecentLinksScreen.Detach();
            }
            Pending.Visibility = ReferenceEquals(surface, Pending) ? Visibility.Visible : Visibility.Collapsed;
            VerifyEmail.Visibility = ReferenceEquals(surface, VerifyEmail)
                ? Visibility.Visible : Visibility.Collapsed;
            AcceptTerms.Visibility = ReferenceEquals(surface, AcceptTerms)
                ? Visibility.Visible : Visibility.Collapsed;
            Shell.Visibility = ReferenceEquals(surface, Shell) ? Visibility.Visible : Visibility.Collapsed;
            UploadHost.Visibility = ReferenceEquals(surface, UploadHost)
                ? Visibility.Visible : Visibility.Collapsed;
            ReceiveHost.Visibility = ReferenceEquals(surface, ReceiveHost)
                ? Visibility.Visible : Visibility.Collapsed;

            var shellVisible = ReferenceEquals(surface, Shell)
                || ReferenceEquals(surface, UploadHost)
                || ReferenceEquals(surface, ReceiveHost)
                || ReferenceEquals(surface, RecentLinksScreen);
            // Reaching a shell-like surface cancels the dwell and clears the elapsed flag.
            // Returning to a pre-shell screen later starts a fresh 20s wait.
            if (shellVisible)
            {
                // Shell-like surfaces end the pre-shell dwell.
                _supportFooterDwellCts?.Cancel();
                _supportFooterDwellCts?.Dispose();
                _supportFooterDwellCts = null;
                _supportFooterDwellElapsed = false;
            }
            else
            {
                ArmSupportFooterDwell();
            }

            // On pre-shell screens the window's footer appears once the dwell has elapsed, or right
            // away while the helper is retrying.
            SupportFooter.Visibility = !shellVisible && (_supportFooterDwellElapsed || (_helper?.IsRetrying ?? false))
                ? Visibility.Visible : Visibility.Collapsed;
            if (shellVisible)
            {
                PreShellSupport.Reset();
            }

            SyncSupportFooter();
        }

        private void ArmSupportFooterDwell()
        {
            // The dwell is armed at most once: not while one is pending, and not after it has
            // elapsed. Elapsed stays true across pre-shell screens, so the footer does not vanish
            // for another 20s when moving between them.
            if (_supportFooterDwellCts is not null || _supportFooterDwellElapsed)
            {
                return;
            }

            var cts = new CancellationTokenSource();
            _supportFooterDwellCts = cts;
            _ = RunSupportFooterDwellAsync(cts.Token);
        }

        private async Task RunSupportFooterDwellAsync(CancellationToken token)
        {
            try
            {
                await Task.Delay(SupportFooterDwell, token);
            }
            catch (OperationCanceledException)
            {
                return;
            }

            // Render is called so that Show recomputes the footer visibility now that the dwell
            // has elapsed.
            _supportFooterDwellElapsed = true;
            Render();
        }

        /// <summary>
        /// Syncs the support footer's update link and background-mode checkbox with the current
        /// state, without rebuilding the footer itself.
        /// </summary>
        private void SyncSupportFooter()
        {
            CheckForUpdatesLink.Visibility = TryGetUpdates() is { IsSupported: true } ? Visibility.Visible : Visibility.Collapsed;

            // Development mode has no meaningful mode to report or switch.
            if (_helper is null || _helper.IsDevelopment)
            {
                RunInBackgroundBox.Visibility = Visibility.Collapsed;
            }
            else
            {
                RunInBackgroundBox.Visibility = Visibility.Visible;
                if (!_modeSwitchInFlight)
                {
                    RunInBackgroundBox.IsChecked = _helper.Mode == HelperMode.Background;
                }
                RunInBackgroundBox.IsEnabled = !_modeSwitchInFlight;
            }
        }

        /// <summary>
        /// Null where no updater was constructed (<see cref="App.Updates"/> throws
        /// <see cref="InvalidOperationException"/>), so the footer still renders — just without the
        /// check-for-updates action.
        /// </summary>
        private static UpdateService? TryGetUpdates()
        {
            try
            {
                return App.Updates;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        private async void OnContactSupport(object sender, RoutedEventArgs e)
        {
            // The link toggles the panel: a second click hides it rather than reopening. User
            // details may all be null before sign-in.
            if (PreShellSupport.IsOpen)
            {
                PreShellSupport.Hide();
            }
            else
            {
                var user = _user?.CurrentUser;
                await PreShellSupport.ShowAsync(user?.Id, user?.Name, user?.Email);
            }
        }

        private async void OnCheckForUpdates(object sender, RoutedEventArgs e)
        {
            var updates = TryGetUpdates();
            if (updates is null || !updates.IsSupported)
            {
                return;
            }

            // A downloaded update turns the link into "Restart to update".
            if (updates.Status == UpdateService.UpdateStatus.ReadyToRestart)
            {
                updates.RestartToUpdate();
                return;
            }

            CheckForUpdatesLink.IsEnabled = false;
            CheckForUpdatesLink.Content = "Checking…";
            try
            {
                await updates.CheckForUpdatesAsync();
            }
            catch (Exception ex)
            {
                IxdalorLog.Error("RootView", "Update check from the support footer failed.", ex);
            }

            CheckForUpdatesLink.IsEnabled = true;
            CheckForUpdatesLink.Content = updates.Status switch
            {
                UpdateService.UpdateStatus.ReadyToRestart => "Restart to update",
                UpdateService.UpdateStatus.UpToDate => "Up to date",
                UpdateService.UpdateStatus.Failed => "Update check failed",
                _ => "Check for updates",
            };

            // "Restart to update" is kept. Other result labels revert after 3 seconds, since the
            // link stays clickable for another check.
            if (updates.Status != UpdateService.UpdateStatus.ReadyToRestart)
            {
                await Task.Delay(TimeSpan.FromSeconds(3));
                CheckForUpdatesLink.Content = "Check for updates";
            }
        }

        /// <summary>
        /// <see cref="CheckBox"/>'s <c>Click</c> fires after the box toggles, so <c>IsChecked</c> already
        /// reflects the user's desired setting: checked means Background. Guarded until the switch
        /// finishes so the checkbox can't be double-clicked into an in-flight switch.
        /// </summary>
        private async void OnRunInBackgroundClicked(object sender, RoutedEventArgs e)
        {
            var helper = _helper;
            if (helper is null || helper.IsDevelopment || _modeSwitchInFlight)
            {
                return;
            }

            // Click fires after the toggle, so IsChecked is already the requested mode. Unchecked
            // maps to AppManaged.
            var mode = RunInBackgroundBox.IsChecked == true ? HelperMode.Background : HelperMode.AppManaged;
            // The in-flight flag is set before the first await. SyncSupportFooter then disables
            // the box and stops it being overwritten from _helper.Mode until the switch ends,
            // whether it succeeds or fails.
            _modeSwitchInFlight = true;
            SyncSupportFooter();
            try
            {
                await helper.SetModeAsync(mode);
            }
            catch (Exception ex)
            {
                IxdalorLog.Error("RootView", "Mode switch from the support footer failed.", ex);
            }
            _modeSwitchInFlight = false;
            SyncSupportFooter();
        }

        private void OnRestartIxdalor(object sender, RoutedEventArgs e) => App.Windows.RestartApp();

        private void OnOpenLogsFolder(object sender, RoutedEventArgs e)
        {
            try
            {
                SupportDiagnostics.OpenLogsFolder();
            }
            catch (Exception ex)
            {
                IxdalorLog.Error("RootView", "Open logs folder failed.", ex);
            }
        }

        private void OnCopyDiagnostics(object sender, RoutedEventArgs e)
        {
            CopyDiagnosticsLink.Content = SupportDiagnostics.TryCopySnapshot(_helper) ? "Copied" : "Copy failed";
            // The label reverts after 2 seconds whatever the copy result was.
            _ = ResetCopyDiagnosticsLabelAsync();
        }

        private async Task ResetCopyDiagnosticsLabelAsync()
        {
            await Task.Delay(TimeSpan.FromSeconds(2));
            CopyDiagnosticsLink.Content = "Copy diagnostics";
        }

        private void OnMigrationRemoveRequested()
        {
            if (_migrator is not null)
            {
                _ = RunMigrationSafelyAsync(_migrator);
            }
        }

        private static async Task RunMigrationSafelyAsync(LegacyAgentMigrator migrator)
        {
            try
            {
                await migrator.MigrateAsync();
            }
            catch (Exception ex)
            {
                IxdalorLog.Error("RootView", "Legacy migration failed.", ex);
            }
        }

        /// <summary>
        /// Cancels an in-flight sign-in from the login or pending screens.
        /// </summary>
        private void OnCancelRequested()
        {
            RunAuthAction(a => a.CancelLoginAsync());
        }

        private void OnLogOutRequested()
        {
            RunAuthAction(a => a.LogoutAsync());
        }

        private void RunAuthAction(Func<AuthManager, Task> action)
        {
            if (_auth is not null)
            {
                _ = RunAuthActionSafelyAsync(_auth, action);
            }
        }

        /// <summary>
        /// The in-box action from whichever full-window failure screen is up. Dispatch is decided at
        /// click time so one shared handler can serve all of these: an agent-service conflict ("Stop
        /// Service"), <c>Determining</c>'s give-up state ("Retry"), a failed terms check ("Retry"),
        /// a forced update ("Update Now"), and a plain startup failure ("Restart Helper").
        /// </summary>
        private void OnInitializingAction()
        {
            if (_helper is null)
            {
                return;
            }

            // Determining is checked first because the Retry button from the watchdog's give-up
            // screen reaches here while the helper is Ready. Without this branch that click would
            // fall through to RestartHelperAsync instead of reconnecting the event stream.
            if (_helper.Phase == HelperPhase.Ready && _auth is { State: AuthState.Determining })
            {
                // The timed-out flag is cleared before Render, so Render shows the splash again
                // and re-arms a fresh watchdog. RenderDetermining already cancelled the old token
                // source, so arming is not blocked.
                _determiningTimedOut = false;
                _helper.ReconnectEventStream();
                Render();
                return;
            }

            // A failed terms check also shows Initializing with "Retry" while the helper is Ready.
            // All three conditions must hold, otherwise a Retry for a helper failure would only
            // re-run the terms check.
            if (_helper.Phase == HelperPhase.Ready && _auth is { State: AuthState.Authorized } &&
                _user is { Terms: TermsAcceptance.CheckFailed } user)
            {
                _ = user.CheckTermsAsync();
                return;
            }

            if (_helper.Phase == HelperPhase.UpdateRequired)
            {
                _ = RunForcedUpdateAsync();
                return;
            }

            // The remaining phases (Failed, Reconnecting with retry, ReclaimFailed) restart the
            // helper. Only StaleServiceInstalled maps to stopping the service, to match its "Stop
            // Service" label.
            var action = _helper.Phase == HelperPhase.StaleServiceInstalled
                ? (Func<HelperManager, Task>)(h => h.StopRunningServiceAsync())
                : h => h.RestartHelperAsync();

            _ = RunActionSafelyAsync(_helper, action);
        }

        private static async Task RunForcedUpdateAsync()
        {
            try
            {
                // App.Updates may throw InvalidOperationException here. It is caught by the
                // general handler below and logged as a failed forced update.
                var updates = App.Updates;
                if (!updates.IsSupported)
                {
                    IxdalorLog.Warn("RootView", "forced update requested but the updater is unavailable");
                    return;
                }

                await updates.CheckForUpdatesAsync();
                if (updates.Status == UpdateService.UpdateStatus.ReadyToRestart)
                {
                    // Only ReadyToRestart restarts. Any other result leaves the window up and
                    // Phase stays UpdateRequired, so the button can be pressed again.
                    updates.RestartToUpdate();
                }
                // Any other outcome (failed download, still checking) leaves the window up: Phase
                // remains UpdateRequired until a retry lands on an acceptable version.
            }
            catch (Exception ex)
            {
                IxdalorLog.Error("RootView", "Forced update failed.", ex);
            }
        }

        /// <summary>
        /// Fire-and-forget wrapper for <see cref="HelperManager"/> actions — mirrors
        /// <see cref="RunAuthActionSafelyAsync"/>: a failure is logged rather than left unobserved,
        /// and a later <see cref="Render"/>/phase change retries on its own.
        /// </summary>
        private static async Task RunActionSafelyAsync(HelperManager helper, Func<HelperManager, Task> action)
        {
            // All helper and auth actions are fire-and-forget. Catching here means a fault is
            // logged rather than left as an unobserved task exception.
            try
            {
                await action(helper);
            }
            catch (Exception ex)
            {
                IxdalorLog.Error("RootView", "Helper action failed.", ex);
            }
        }

        /// <inheritdoc cref="RunActionSafelyAsync(HelperManager, Func{HelperManager, Task})"/>
        private static async Task RunAuthActionSafelyAsync(AuthManager auth, Func<AuthManager, Task> action)
        {
            try
            {
                await action(auth);
            }
            catch (Exception ex)
            {
                IxdalorLog.Error("RootView", "Auth action failed.", ex);
            }
        }
    }
}
