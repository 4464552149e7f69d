/*
 * Starts the application. OnLaunched sets up logging, metrics and the native player, then builds
 * the helper, auth, user, subscription and transfer services into one AppServices bundle and hands
 * it to a WindowManager. It opens the first window, routing a launch protocol URI first when there
 * is one. It then starts helper bootstrap and the update check without awaiting them. The static
 * members reach the running App through Application.Current, so Windows, Updates and
 * MainDispatcher can only be used after OnLaunched has assigned them, and protocol routes that
 * arrive earlier are dropped. Unhandled exceptions and failures in the background tasks are
 * logged, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Ixdalor.Core;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Metrics;
using Ixdalor.Features.Comments;
using Ixdalor.Features.ReceivePage;
using Ixdalor.Features.RecentLinks;
using Ixdalor.Features.Transfers;
using Ixdalor.Features.UploadLinks;
using Ixdalor.GraphQL;
using Ixdalor.Services;
using Ixdalor.Services.Player;

namespace Ixdalor;

public partial class App : Application
{
    /// <summary>
    /// These stay null until OnLaunched assigns them. The Windows and Updates properties throw
    /// while their field is null, and the static routing helpers do nothing while _windows is null.
    /// </summary>
    private WindowManager? _windows;
    private UpdateService? _updateService;
    private SessionCleanup? _sessionCleanup;
    private DebugLoggingWatcher? _debugLoggingWatcher;
    private static PlayerSession? s_playerSession;

    public App()
    {
        InitializeComponent();
        // The handler is attached before OnLaunched runs. It only logs the exception and leaves
        // e.Handled unset, so the default outcome of an unhandled exception does not change.
        UnhandledException += OnUnhandledException;
    }

    private void OnUnhandledException(object sender, Microsoft.UI.Xaml.UnhandledExceptionEventArgs e)
    {
        IxdalorLog.Error("App", "Unhandled exception: " + e.Message, e.Exception);
    }

    /// <summary>
    /// The debug flag crosses to the native side as the byte 1 or 0. A bad status or an exception
    /// is only logged, so launch goes on without player logs.
    /// </summary>
    private static void InitializePlayerLogging(bool debug)
    {
        try
        {
            var status = NativePlayer.ixdalor_player_init_logging(IxdalorLog.LogDirectory, debug ? (byte)1 : (byte)0);
            if (status != NativePlayer.IxdalorStatus.Ok)
            {
                IxdalorLog.Warn("App", $"Player logging init returned {status}; player logs unavailable.");
            }
            else
            {
                IxdalorLog.Info("App", $"Player logging → {IxdalorLog.LogDirectory} (debug={debug}).");
            }
        }
        catch (Exception ex)
        {
            IxdalorLog.Error("App", "Player logging init threw.", ex);
        }
    }

    /// <summary>
    /// With an empty JSON string the native call is skipped entirely. A rejection, with the native
    /// LastError text, or a thrown exception is logged and launch continues.
    /// </summary>
    private static void InitializeDiscoveryServices()
    {
        string json = AppEnvironment.DiscoveryServicesJson;
        if (json.Length == 0)
        {
            IxdalorLog.Warn("App", "No discovery services baked; the player endpoint stays on the built-in Ixdalor default.");
            return;
        }
        try
        {
            var status = NativePlayer.ixdalor_player_set_discovery_services(json);
            if (status != NativePlayer.IxdalorStatus.Ok)
            {
                IxdalorLog.Warn("App", $"Discovery services rejected ({status}: {NativePlayer.LastError()}); the player endpoint stays on the built-in Ixdalor default.");
            }
            else
            {
                IxdalorLog.Info("App", "Discovery services handed to the player endpoint: " + json);
            }
        }
        catch (Exception ex)
        {
            IxdalorLog.Error("App", "Discovery services init threw.", ex);
        }
    }

    public static WindowManager Windows =>
        ((App)Current)._windows ?? throw new InvalidOperationException("WindowManager not initialized yet.");

    /// <summary>
    /// Assigned in OnLaunched from the thread that launches the app; it holds null! until then.
    /// </summary>
    internal static DispatcherQueue MainDispatcher { get; private set; } = null!;

    internal static void OpenNewWindow()
    {
        ((App)Current)._windows?.NewWindow(null, false);
    }

    /// <summary>
    /// Each recognized destination maps to one WindowManager route. Download and review links share
    /// RouteReceiveLink and differ only in their ReceivedLink.Kind. Anything else is logged as
    /// unrecognized.
    /// </summary>
    internal static void HandleProtocol(Uri uri)
    {
        IxdalorLog.Info("App", "Protocol activation: " + DeepLink.Loggable(uri));
        switch (DeepLink.Parse(uri))
        {
            case DeepLink.Destination.AuthCallback auth:
                ((App)Current)._windows?.RouteLoginCallback(auth.CallbackUrl);
                break;
            case DeepLink.Destination.UploadLink upload:
                ((App)Current)._windows?.RouteUploadLink(upload.Id);
                break;
            case DeepLink.Destination.DownloadLink download:
                ((App)Current)._windows?.RouteReceiveLink(new ReceiveLinkRequest(ReceivedLink.Kind.Download, download.Id));
                break;
            case DeepLink.Destination.ReviewLink review:
                ((App)Current)._windows?.RouteReceiveLink(new ReceiveLinkRequest(ReceivedLink.Kind.Review, review.Id));
                break;
            case DeepLink.Destination.Folder folder:
                ((App)Current)._windows?.RouteFolderLink(folder.Sri);
                break;
            // A plain billing link passes a null outcome, while a card-setup link passes its own
            // outcome to the same route.
            case DeepLink.Destination.Billing:
                ((App)Current)._windows?.RouteBilling(null);
                break;
            case DeepLink.Destination.CardSetup cardSetup:
                ((App)Current)._windows?.RouteBilling(cardSetup.Outcome);
                break;
            default:
                IxdalorLog.Warn("App", "Unrecognized deep link: " + DeepLink.Loggable(uri));
                break;
        }
    }

    public static UpdateService Updates =>
        ((App)Current)._updateService ?? throw new InvalidOperationException("UpdateService not initialized yet.");

    /// <summary>
    /// Logging is initialized first so every later step can write to it. MainDispatcher is captured
    /// on the launching thread before DeviceConnectionMonitor receives it.
    /// </summary>
    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        bool debugLogging = HelperIdentifier.ReadDebugLoggingEnabled();
        IxdalorLog.Initialize(debugLogging);
        Metric.Bootstrap();
        MountAccess.Initialize();
        InitializePlayerLogging(debugLogging);
        InitializeDiscoveryServices();
        PlayerSession.Configure();
        ProtocolRegistration.EnsureRegistered();
        MainDispatcher = DispatcherQueue.GetForCurrentThread();

        var helper = new HelperManager(HelperIdentifier.PipeName, false);
        helper.AppVersion = AppVersionGate.Current;
        helper.MinimumVersionEvaluator = AppVersionGate.IsBelow;

        var migrator = new LegacyAgentMigrator();
        // AuthManager is built on helper.Client and then assigned back to helper.AuthManager, so
        // the two refer to each other.
        var auth = new AuthManager(helper.Client);
        helper.AuthManager = auth;

        var amplitude = new AmplitudeEvents(helper);
        // Every link-funnel event is forwarded by name and properties to the Amplitude sender.
        LinkFunnel.Sink = linkEvent => amplitude.Send(linkEvent.Name, linkEvent.Properties);

        var user = new UserManager(auth);
        s_playerSession = new PlayerSession(auth, user, helper.Client);

        var subscription = new SubscriptionManager(auth);
        // When the loaded entitlements lack VFS but the current settings still have it enabled,
        // VFS is switched off in the background. Missing settings count as not enabled, so nothing
        // is sent.
        subscription.OnLoaded = (IReadOnlySet<FeatureEntitlement> entitlements) =>
        {
            if (entitlements.Contains(FeatureEntitlement.Vfs)) return;
            if (helper.SettingsStore.Current?.VfsEnabled ?? false)
                ForceVfsOffSafelyAsync(helper);
        };

        var billing = new WorkspaceBillingStore();
        var transferStore = new TransferStore();
        var inFlight = new InFlightTransfersStore();
        // Both delegates are evaluated on each call, so the store always sees the current
        // entitlement and the current user id.
        var unseenLinks = new UnseenLinkActivityStore(
            () => subscription.HasEntitlement(FeatureEntitlement.UploadLinks),
            () => user.CurrentUser?.Id);
        // The local agent id is parsed on each call. A missing or unparsable id yields null
        // instead of throwing.
        var transferRouter = new TransferRouter(
            () => Guid.TryParse(helper.LocalAgentId, out var agentId) ? agentId : null,
            transferStore,
            inFlight,
            () => subscription.HasEntitlement(FeatureEntitlement.FileTransfer));
        // The current user's id is parsed the same way, and it is null when no user is loaded or
        // the id is not a Guid.
        var comments = new CommentsService(
            new IxdalorCommentsApi(IxdalorGraphQL.Client),
            () => Guid.TryParse(user.CurrentUser?.Id, out var userId) ? userId : null);
        var deviceConnections = new DeviceConnectionMonitor(helper, MainDispatcher);
        // The monitor starts before the services bundle exists, using the dispatcher captured
        // above.
        deviceConnections.Start();

        var services = new AppServices
        {
            Helper = helper,
            Migrator = migrator,
            Auth = auth,
            User = user,
            Subscription = subscription,
            Billing = billing,
            TransferRouter = transferRouter,
            TransferStore = transferStore,
            InFlight = inFlight,
            Comments = comments,
            DeviceConnections = deviceConnections,
            RecentLinks = new RecentLinksStore(() => UpdateService.BetaFeaturesAvailable),
            UnseenLinks = unseenLinks,
        };

        _sessionCleanup = new SessionCleanup(auth, transferRouter, transferStore, inFlight, unseenLinks, deviceConnections, billing);
        _debugLoggingWatcher = DebugLoggingWatcher.Start(helper, debugLogging);
        _windows = new WindowManager(services);

        // Protocol routing runs first. If it did not open a window, a blank one is opened so that
        // the app never launches without a window.
        var launchUri = Program.LaunchProtocolUri;
        if (launchUri is not null)
        {
            HandleProtocol(launchUri);
            if (_windows.WindowCount == 0)
                _windows.NewWindow(null, false);
        }
        else
        {
            _windows.NewWindow(null, false);
        }

        // Not awaited, so OnLaunched returns while bootstrap runs. BootstrapSafelyAsync catches
        // and logs its own failures.
        BootstrapSafelyAsync(helper, migrator);

        // The update service restarts through the helper's hooks, which prepare it for an app
        // update and recover it if the restart fails.
        _updateService = new UpdateService
        {
            PrepareForRestart = helper.PrepareForAppUpdateSync,
            RecoverFromFailedRestart = helper.RecoverFromFailedUpdateRestart,
        };
        // Not awaited; the update check runs in the background after launch completes.
        _updateService.CheckInBackgroundAsync();
    }

    /// <summary>
    /// The legacy-agent check always runs first. The helper is bootstrapped only when the migrator
    /// reports that it can proceed; otherwise the method returns quietly.
    /// </summary>
    private static async Task BootstrapSafelyAsync(HelperManager helper, LegacyAgentMigrator migrator)
    {
        try
        {
            await migrator.CheckAsync();
            if (!migrator.CanProceed) return;
            await helper.BootstrapAsync();
        }
        catch (Exception ex)
        {
            IxdalorLog.Error("App", "Helper bootstrap crashed.", ex);
        }
    }

    private static async Task ForceVfsOffSafelyAsync(HelperManager helper)
    {
        try
        {
            IxdalorLog.Info("App", "VFS entitlement lost — forcing VFS off.");
            // The store is read before the await, so the settings the client returns are applied
            // to that same store instance and the UI sees VFS as off.
            var store = helper.SettingsStore;
            var settings = await helper.Client.SetVfsEnabledAsync(false, CancellationToken.None);
            store.Apply(settings);
        }
        catch (Exception ex)
        {
            IxdalorLog.Error("App", "Failed to force VFS off after entitlement loss.", ex);
        }
    }
}
