using Ixdalor.Core.Logging;
using Ixdalor.Features.Sidebar;
using Ixdalor.Services;
using Ixdalor.Services.Player;
using Windows.Graphics;

namespace Ixdalor;

public sealed class WindowManager
{
    private readonly AppServices _services;
    private readonly List<MainWindow> _windows = [];

    public WindowManager(AppServices services) => _services = services;

    public int WindowCount => _windows.Count;

    public MainWindow NewWindow(SidebarItem? seedFolder = null, bool seedIsLink = false)
    {
        // Only the very first window restores the saved frame; later windows open at the default size.
        var window = new MainWindow(_services, seedFolder, seedIsLink, _windows.Count == 0);
        _windows.Add(window);
        window.Closed += OnWindowClosed;
        // The window is already in the list and hooked for Closed before it is activated.
        window.Activate();
        return window;
    }

    // Folder-link open: it always gets its own window, seeded with the folder's link identity
    // plus a destination row named from the path's last component.
    public void RouteFolderLink(string sri)
    {
        // An unparsable SRI still opens a plain window instead of failing silently.
        if (Core.Models.Sri.TryParse(sri) is not { } parts)
        {
            // A garbage link still gets an app window, and the log keeps the trail.
            IxdalorLog.Warn(nameof(WindowManager), $"Folder deep link with an unusable SRI; opening a window: {sri}");
            NewWindow();
            return;
        }
        var window = NewWindow(new SidebarItem
        {
            Name = Core.Models.Sri.PathComponents(parts.Path).LastOrDefault() ?? parts.Path,
            Kind = SidebarItemKind.RemoteFolder,
            Glyph = "\uE8B7",
            Path = parts.Path,
            AgentId = parts.AgentId,
        }, seedIsLink: true);
        // Closing is only done with another window open; the last window stays for the user
        // to read the failure in and retry.
        window.LinkFailed += () =>
        {
            // The Contains check skips a window that was already closed and removed when the
            // failure arrives late.
            if (WindowCount > 1 && _windows.Contains(window)) window.Close();
        };
    }

    // Upload-link open: the link goes to the first open window, or a new one when none is open.
    public void RouteUploadLink(Guid linkId)
        => (_windows.Count > 0 ? _windows[0] : NewWindow()).ShowUploadLink(linkId);

    public void RouteReceiveLink(Features.ReceivePage.ReceiveLinkRequest request)
        => (_windows.Count > 0 ? _windows[0] : NewWindow()).ShowReceiveLink(request);

    // A user with no window open must still land on the billing screen they asked for, so
    // a route with nothing open opens one first.
    public void RouteBilling(Features.Billing.Core.CardSetupReturn? cardSetup = null)
        => (_windows.Count > 0 ? _windows[0] : NewWindow()).ShowBilling(cardSetup);

    // Browser-login callback: a window is brought forward (opening one if none is open) so a
    // failed exchange has somewhere to show; the exchange itself is process-wide and doesn't
    // belong to a window.
    public void RouteLoginCallback(string callbackUrl)
    {
        (_windows.Count > 0 ? _windows[0] : NewWindow()).BringToFront();

        // Fire-and-forget: a failure is logged rather than left as an unobserved task exception.
        _ = CompleteBrowserLoginSafelyAsync(_services.Auth, callbackUrl);
    }

    private static async Task CompleteBrowserLoginSafelyAsync(AuthManager auth, string callbackUrl)
    {
        try
        {
            await auth.CompleteBrowserLoginAsync(callbackUrl);
        }
        catch (Exception error)
        {
            IxdalorLog.Error(nameof(WindowManager), "Completing the browser login failed.", error);
        }
    }

    // Closing the last window ends the app instead of leaving it resident without one; the
    // closing window detaches first.
    private void OnWindowClosed(object sender, Microsoft.UI.Xaml.WindowEventArgs args)
    {
        if (sender is MainWindow window)
        {
            // The handler is unhooked and the window detached before removal, so a closed window
            // keeps no references to app events.
            window.Closed -= OnWindowClosed;
            window.Detach();
            _windows.Remove(window);
        }

        // An update restart reaches the same teardown through RestartApp; the _exiting flag keeps
        // this call from running it twice.
        if (WindowCount == 0) ShutdownHelper();
    }

    // Restarts the app: starts the relauncher, prepares the helper for the update and shuts
    // down. Nothing happens if the relauncher can't start.
    public void RestartApp()
    {
        // If the app is already exiting, or the relauncher doesn't start, the app keeps running,
        // so the user is never left with nothing running.
        if (_exiting || !AppRestarter.SpawnRelauncher()) return;

        // The helper is prepared synchronously, before teardown shuts down its child process.
        _services.Helper.PrepareForAppUpdateSync();
        ShutdownHelper();
    }

    private bool _exiting;

    // The one teardown for both exits — last window closing and relaunch-for-update —
    // idempotent so the sync-then-async sequence can't run twice.
    private void ShutdownHelper()
    {
        if (_exiting) return;
        // The flag is set before any teardown step, so a re-entrant Closed event raised during
        // Exit returns at once.
        _exiting = true;

        FlushDiagnostics();
        // The child process is stopped synchronously, because the async shutdown that follows may
        // not finish before the process exits.
        _services.Helper.ShutdownChildSync();
        _ = ShutdownSafelyAsync(_services.Helper);
        Microsoft.UI.Xaml.Application.Current.Exit();
    }

    // Best-effort — a telemetry failure must not veto the exit.
    private static void FlushDiagnostics()
    {
        try
        {
            // Player metrics are drained into the metrics pipeline before it flushes, so they are
            // part of the final flush.
            IxdalorPlayer.DrainMetrics();
            Core.Metrics.Metric.Flush();
            Core.Metrics.Metric.Shutdown();
        }
        catch (Exception error)
        {
            // Any error from the flush is logged before the logger itself shuts down below.
            IxdalorLog.Warn(nameof(WindowManager), $"Metrics flush on exit raised: {error.Message}");
        }
        // The logger shuts down last.
        try { IxdalorLog.Shutdown(); }
        catch { }
    }

    private static async Task ShutdownSafelyAsync(HelperManager helper)
    {
        try
        {
            await helper.ShutdownAsync();
        }
        catch (Exception error)
        {
            IxdalorLog.Warn(nameof(WindowManager), $"Helper shutdown raised on exit: {error.Message}");
        }
    }
}
