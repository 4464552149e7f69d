/*
 * Hosts the Intercom messenger in a WebView2 inside this panel. It serves a generated bootstrap
 * page in place of the network response for one URL, then talks to that page by running scripts
 * and reading posted messages. Each page boot is tagged with a generation number. Every teardown
 * or reboot raises that number, so late messages, JWT fetches and awaited continuations from an
 * older page are dropped. Hiding only collapses the control and starts a timer that later drops
 * the page. Failures from loading, navigation or the browser process all end up in FailLoad, which
 * shows the error overlay if the panel is open and resets it otherwise.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Web.WebView2.Core;
using Ixdalor.Core.Logging;
using Ixdalor.Features.Support.Core;
using Ixdalor.Services;
using Windows.Storage.Streams;

namespace Ixdalor.Features.Support;

// Intercom messenger embedded in a WebView2 and hosted as a conversation panel.
public sealed partial class SupportPanel : UserControl
{
    private const string LogCategory = "SupportPanel";

    // Loaded so the messenger is served from its own allowlisted origin with
    // WebView2's default http(s) scheme.
    private const string BootstrapUrl = "https://support.ixdalor.example/en/";
    /// <summary>
    /// Readiness deadline, counted by _loadTimeout; when it fires before the page reports "ready",
    /// the load is treated as failed.
    /// </summary>
    private static readonly TimeSpan LoadTimeout = TimeSpan.FromSeconds(15);
    /// <summary>
    /// Host suffixes that stay inside the web view; IsInternalHost matches each one exactly or as a
    /// dot-separated parent domain.
    /// </summary>
    private static readonly string[] InternalSuffixes =
    [
        "ixdalor.example",
        "intercom.io",
        "intercomcdn.com",
        "intercomassets.com",
        "intercom-mail.com"
    ];

    /// <summary>
    /// One-shot timers created on this control's dispatcher queue, so their Tick handlers run on
    /// the UI thread and can touch the fields without locking.
    /// </summary>
    private readonly DispatcherQueueTimer _loadTimeout;
    private readonly DispatcherQueueTimer _minimizedLifetime;

    /// <summary>
    /// Each script checks typeof first, so it does nothing on a page that has not yet defined the
    /// hook, such as about:blank.
    /// </summary>
    private const string HiddenScript =
        "if (typeof window.__ixdalorSetHidden === 'function') { window.__ixdalorSetHidden(true); }";
    private const string ShownScript =
        "if (typeof window.__ixdalorSetHidden === 'function') { window.__ixdalorSetHidden(false); }";
    private const string ShowMessengerScript =
        "if (typeof window.Intercom === 'function') { window.Intercom('show'); }";

    private bool _handlersWired;
    private bool _ready;
    /// <summary>
    /// True from the start of a boot until the bootstrap navigation completes; it lets
    /// OnNavigationCompleted fetch the JWT once per boot.
    /// </summary>
    private bool _jwtPending;
    /// <summary>
    /// Whether a page that can be revealed again exists; ShowError, ClearPageState and later
    /// navigations clear it so the next Show boots afresh.
    /// </summary>
    private bool _hasPage;
    /// <summary>
    /// Whether a document other than the blank page may still be loaded; DropPage uses it to decide
    /// whether navigating away is needed.
    /// </summary>
    private bool _pageLive;
    private string? _pageUserKey;
    /// <summary>
    /// Lets OnNavigationStarting admit exactly one navigation to BootstrapUrl per boot and record
    /// its id.
    /// </summary>
    private bool _expectingBootstrap;
    private ulong _bootstrapNavigationId;
    /// <summary>
    /// Bumped by ShowAsync, DropPage and RecreateWebView; the value is baked into the served page
    /// and echoed in every message it posts.
    /// </summary>
    private int _generation;
    private string? _userId;
    private string? _name;
    private string? _email;
    /// <summary>
    /// A prefilled message waiting for the page's "ready" message; it is cleared whenever the panel
    /// hides or the page state is cleared.
    /// </summary>
    private string? _pendingNewMessage;

    public SupportPanel()
    {
        InitializeComponent();
        Web.DefaultBackgroundColor = Microsoft.UI.Colors.White;
        // The load timer fails the load only if the page is still not ready. The lifetime timer
        // resets only if the panel is still closed when it fires, because Reveal stops it on
        // reopen.
        _loadTimeout = DispatcherQueue.CreateTimer();
        _loadTimeout.Interval = LoadTimeout;
        _loadTimeout.IsRepeating = false;
        _loadTimeout.Tick += (_, _) =>
        {
            _loadTimeout.Stop();
            if (!_ready)
            {
                IxdalorLog.Warn(LogCategory, "Support chat load timed out.");
                FailLoad();
            }
        };
        _minimizedLifetime = DispatcherQueue.CreateTimer();
        _minimizedLifetime.Interval = SupportPanelLifecycle.MinimizedPageLifetime;
        _minimizedLifetime.IsRepeating = false;
        _minimizedLifetime.Tick += (_, _) =>
        {
            _minimizedLifetime.Stop();
            if (!IsOpen) Reset();
        };
    }

    public bool IsOpen { get; private set; }

    public event Action? Closed;

    // Initializes the embedded WebView on first call, then reveals it. Signs
    // the user in with the given details.
    public async Task ShowAsync(string userId, string name, string email)
    {
        var userKey = SupportPanelLifecycle.UserKey(userId);
        // Restore and Reveal reuse the current page and return. Reboot drops the page without
        // navigating away, because a fresh navigation follows below. Any other action falls
        // through to a full boot.
        switch (SupportPanelLifecycle.Show(_hasPage, _pageUserKey == userKey, _ready))
        {
            case SupportPanelLifecycle.ShowAction.Restore:
                Reveal();
                await RestoreMessengerAsync();
                return;
            case SupportPanelLifecycle.ShowAction.Reveal:
                Reveal();
                return;
            case SupportPanelLifecycle.ShowAction.Reboot:
                DropPage(navigateAway: false);
                break;
        }

        // The captured version detects a DropPage, Reset or newer ShowAsync that ran during the
        // await below; Hide does not change it.
        var version = ++_generation;
        _userId = userId;
        _name = name;
        _email = email;
        _ready = false;
        _jwtPending = true;
        _hasPage = true;
        _pageUserKey = userKey;
        ErrorOverlay.Visibility = Visibility.Collapsed;
        Web.Visibility = Visibility.Visible;
        Visibility = Visibility.Visible;
        IsOpen = true;

        try
        {
            // EnsureCoreWebView2Async yields, so the panel may have been reset or reopened by the
            // time it resumes.
            await Web.EnsureCoreWebView2Async();
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(LogCategory, "Failed to initialize WebView2 for support chat.", ex);
            ShowError();
            return;
        }

        if (version != _generation) return;

        WireHandlers(Web.CoreWebView2);
        SyncLoadDeadline();

        try
        {
            // Set before Navigate so OnNavigationStarting accepts this one navigation to
            // BootstrapUrl and records its id for OnNavigationCompleted.
            _expectingBootstrap = true;
            Web.CoreWebView2.Navigate(BootstrapUrl);
            _pageLive = true;
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(LogCategory, "Failed to navigate the support web view.", ex);
            ShowError();
        }
    }

    // Opens the panel with a new message prefilled in the messenger,
    // cancelling any home-tab forcing left over from first opening so it
    // cannot navigate away from it.
    public async Task ShowNewMessageAsync(string message, string userId, string name, string email)
    {
        // ShowAsync may leave the panel closed, for example when a reset runs during its await; in
        // that case nothing is opened or stashed.
        await ShowAsync(userId, name, email);
        if (!IsOpen) return;

        // A page that is not ready yet gets the message later: OnWebMessageReceived sends it when
        // the "ready" message arrives, if the panel is still open.
        if (_ready && Web.CoreWebView2 is { } core)
        {
            await OpenNewMessageAsync(core, message);
        }
        else
        {
            _pendingNewMessage = message;
        }
    }

    private static Task OpenNewMessageAsync(CoreWebView2 core, string message)
    {
        // The message is JSON-serialized, so quotes and newlines reach the script as an escaped
        // string literal rather than breaking the statement. Home forcing is stopped first, so its
        // repeated showSpace("home") calls cannot replace the new-message view.
        var script = "if (typeof window.__ixdalorStopHomeForcing === 'function') { " +
            "window.__ixdalorStopHomeForcing(); } " +
            "if (typeof window.Intercom === 'function') { " +
            "window.Intercom('showNewMessage', " + JsonSerializer.Serialize(message) + "); }";
        return RunScriptAsync(core, script, "open prefilled support message");
    }

    // Collapses the embedded panel without tearing it down, so the next open
    // restores it without re-booting Intercom.
    public void Hide()
    {
        IsOpen = false;
        _pendingNewMessage = null;
        Visibility = Visibility.Collapsed;
        SyncLoadDeadline();
        // Without a live page there is nothing to keep or notify. Stopping and then starting the
        // timer restarts its full countdown on each hide.
        if (_hasPage && Web.CoreWebView2 is { } core)
        {
            // Keep the page alive for a while, then drop it.
            _minimizedLifetime.Stop();
            _minimizedLifetime.Start();
            _ = RunScriptAsync(core, HiddenScript, "tell the support page it is hidden");
        }
    }

    /// <summary>
    /// Tears down the page and unloads it; also used when the minimized lifetime expires, on load
    /// failures while closed, and from the error overlay's close handler.
    /// </summary>
    public void Reset()
    {
        DropPage(navigateAway: true);
    }

    // navigateAway also unloads the live page by navigating to about:blank.
    private void DropPage(bool navigateAway)
    {
        // Raising the generation first makes any in-flight JWT fetch or queued page message for
        // the old page a no-op.
        _generation++;
        ClearPageState();

        // If nothing is loaded and the panel is already closed, there is nothing to collapse or
        // unload.
        if (!_pageLive && !IsOpen) return;

        IsOpen = false;
        Visibility = Visibility.Collapsed;
        if (!navigateAway) return;

        _pageLive = false;
        try
        {
            Web.CoreWebView2?.Navigate("about:blank");
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Failed to reset support web view: {ex.Message}");
        }
    }

    /// <summary>
    /// Shows the web view, cancels the pending drop from Hide and resumes the readiness deadline.
    /// </summary>
    private void Reveal()
    {
        ErrorOverlay.Visibility = Visibility.Collapsed;
        Web.Visibility = Visibility.Visible;
        Visibility = Visibility.Visible;
        IsOpen = true;
        _minimizedLifetime.Stop();
        SyncLoadDeadline();
        // A page that is not ready is told it is visible again, because its readiness polling
        // skips its ticks while hidden.
        if (!_ready && Web.CoreWebView2 is { } core)
        {
            _ = RunScriptAsync(core, ShownScript, "tell the support page it is shown");
        }
    }

    // The readiness deadline only counts while the panel is on screen.
    private void SyncLoadDeadline()
    {
        _loadTimeout.Stop();
        if (SupportPanelLifecycle.LoadDeadlineRuns(IsOpen, _ready))
        {
            _loadTimeout.Start();
        }
    }

    // Opens the messenger afresh on reveal and refreshes its JWT.
    private async Task RestoreMessengerAsync()
    {
        if (Web.CoreWebView2 is not { } core) return;
        // Showing the messenger is awaited first; if the page was replaced meanwhile, no token is
        // fetched for it.
        var generation = _generation;
        await RunScriptAsync(core, ShowMessengerScript, "restore support messenger");
        if (generation != _generation) return;
        await ApplyFreshJwtAsync(core, generation);
    }

    /// <summary>
    /// Script failures are only logged, so fire-and-forget callers never see an unobserved
    /// exception.
    /// </summary>
    private static async Task RunScriptAsync(CoreWebView2 core, string script, string operation)
    {
        try
        {
            await core.ExecuteScriptAsync(script);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Failed to {operation}: {ex.Message}");
        }
    }

    /// <summary>
    /// Subscribes once per CoreWebView2; RecreateWebView clears the flag so the replacement control
    /// gets its own subscriptions.
    /// </summary>
    private void WireHandlers(CoreWebView2 core)
    {
        if (_handlersWired) return;
        _handlersWired = true;

        // Only document requests for BootstrapUrl are intercepted, so OnWebResourceRequested never
        // sees the messenger's scripts or other assets.
        core.AddWebResourceRequestedFilter(BootstrapUrl, CoreWebView2WebResourceContext.Document);
        core.WebResourceRequested += OnWebResourceRequested;
        core.WebMessageReceived += OnWebMessageReceived;
        core.NavigationStarting += OnNavigationStarting;
        core.NavigationCompleted += OnNavigationCompleted;
        core.NewWindowRequested += OnNewWindowRequested;
        core.ProcessFailed += OnProcessFailed;
    }

    private void OnProcessFailed(CoreWebView2 sender, CoreWebView2ProcessFailedEventArgs args)
    {
        switch (args.ProcessFailedKind)
        {
            case CoreWebView2ProcessFailedKind.BrowserProcessExited:
                // The browser process is gone for good. Recycle the control
                // so the next open gets a working instance instead of this
                // dead one.
                IxdalorLog.Warn(LogCategory, "Support browser process exited; recreating the web view.");
                // Recreating the control is queued to run after this event handler returns rather
                // than inside it. Other failure kinds are ignored here.
                DispatcherQueue.TryEnqueue(() =>
                {
                    RecreateWebView();
                    FailLoad();
                });
                break;

            case CoreWebView2ProcessFailedKind.RenderProcessExited:
            case CoreWebView2ProcessFailedKind.FrameRenderProcessExited:
                IxdalorLog.Warn(LogCategory, $"Support web view process failed: {args.ProcessFailedKind}.");
                FailLoad();
                break;
        }
    }

    // Replaces the WebView2 control with a fresh one after its browser process
    // died.
    private void RecreateWebView()
    {
        // The control is swapped in place: the new WebView2 goes back at the old index, or at 0 if
        // it was not found.
        var rootGrid = Web.Parent as Grid;
        if (rootGrid is null) return;

        var index = rootGrid.Children.IndexOf(Web);
        rootGrid.Children.Remove(Web);
        Web.Close();

        Web = new WebView2
        {
            DefaultBackgroundColor = Microsoft.UI.Colors.White
        };
        rootGrid.Children.Insert(Math.Max(index, 0), Web);

        // The old page's generation and handler wiring die with the old control; the next
        // ShowAsync boots on the new one.
        _generation++;
        _handlersWired = false;
        _pageLive = false;
        ClearPageState();
    }

    // Clears per-page state after the live page went away, so a later Show
    // cannot reveal a stale "ready" or fetch a JWT for a page that is gone.
    private void ClearPageState()
    {
        _loadTimeout.Stop();
        _minimizedLifetime.Stop();
        _expectingBootstrap = false;
        _jwtPending = false;
        _ready = false;
        _hasPage = false;
        _pageUserKey = null;
        _pendingNewMessage = null;
    }

    private void OnWebResourceRequested(CoreWebView2 sender, CoreWebView2WebResourceRequestedEventArgs args)
    {
        // The page is built at request time, so it carries the user fields and generation that
        // ShowAsync set just before navigating.
        var html = BuildBootstrapHtml(_userId, _name, _email, _generation);
        args.Response = sender.Environment.CreateWebResourceResponse(
            ToStream(html), 200, "OK", "Content-Type: text/html; charset=utf-8");
    }

    // Messages from the bootstrap page carry its generation so that a late one
    // from a page that has since been rebooted is ignored.
    private void OnWebMessageReceived(CoreWebView2 sender, CoreWebView2WebMessageReceivedEventArgs args)
    {
        string message;
        try
        {
            // Non-string messages throw here and are ignored.
            message = args.TryGetWebMessageAsString();
        }
        catch
        {
            return;
        }

        // Messages have the form "generation:event". With _generation 3, "3:ready" parses to 3,
        // matches, and switches on "ready". "2:ready", a message with no colon, or a non-numeric
        // prefix returns without effect.
        var separator = message.IndexOf(':');
        if (separator < 0
            || !int.TryParse(message.AsSpan(0, separator), out var generation)
            || generation != _generation)
        {
            return;
        }

        switch (message[(separator + 1)..])
        {
            case "ready":
                _ready = true;
                SyncLoadDeadline();
                // Only one terminal event can arrive per boot, so a stashed message is sent at
                // most once, and only if the panel is still open.
                if (_pendingNewMessage is { } pending && IsOpen)
                {
                    _pendingNewMessage = null;
                    _ = OpenNewMessageAsync(sender, pending);
                }
                break;
            case "hide":
                // The messenger closed itself, so the panel hides as it would for the host, and
                // listeners are told through Closed.
                Hide();
                Closed?.Invoke();
                break;
            case "load_failed":
                FailLoad();
                break;
        }
    }

    private async void OnNavigationCompleted(CoreWebView2 sender, CoreWebView2NavigationCompletedEventArgs args)
    {
        // Ignores every completion except that of the recorded bootstrap navigation while a token
        // is still owed. The flag is cleared before awaiting so a repeated event cannot fetch
        // twice.
        if (!_jwtPending || args.NavigationId != _bootstrapNavigationId)
        {
            return;
        }
        _jwtPending = false;

        if (!args.IsSuccess)
        {
            IxdalorLog.Warn(LogCategory, $"Support chat navigation failed: {args.WebErrorStatus}.");
            FailLoad();
            return;
        }

        // The generation is read now; if the page is replaced while the token is fetched,
        // ApplyFreshJwtAsync discards the token.
        await ApplyFreshJwtAsync(sender, _generation);
    }

    private async Task ApplyFreshJwtAsync(CoreWebView2 core, int generation)
    {
        var jwt = await FetchIntercomJwtAsync();
        // A null token leaves the page unsigned; a generation change means the page this token was
        // fetched for is gone.
        if (jwt is null || generation != _generation) return;

        // Serializing the token turns it into a quoted JavaScript string literal. Setting
        // intercomSettings first and then calling 'update' gives the token to a messenger that has
        // already booted.
        var jwtLiteral = JsonSerializer.Serialize(jwt);
        var script =
            "window.intercomSettings = window.intercomSettings || {};\n" +
            $"window.intercomSettings.intercom_user_jwt = {jwtLiteral};\n" +
            "if (typeof window.Intercom === 'function') { window.Intercom('update', window.intercomSettings); }";
        await RunScriptAsync(core, script, "apply Intercom JWT");
    }

    private void OnNewWindowRequested(CoreWebView2 sender, CoreWebView2NewWindowRequestedEventArgs args)
    {
        // Popups are always suppressed: internal links load in this view, http(s) links open in
        // the system browser, and anything else is dropped.
        args.Handled = true;

        if (!Uri.TryCreate(args.Uri, UriKind.Absolute, out var uri))
        {
            return;
        }

        if (IsInternalHost(uri.Host))
        {
            sender.Navigate(args.Uri);
            return;
        }

        OpenExternally(uri);
    }

    private void OnNavigationStarting(CoreWebView2 sender, CoreWebView2NavigationStartingEventArgs args)
    {
        // Only the expected bootstrap navigation is allowed; any later one to
        // the bootstrap URL is canceled so it cannot reload the page.
        if (args.Uri == BootstrapUrl)
        {
            if (!_expectingBootstrap)
            {
                args.Cancel = true;
                return;
            }
            _expectingBootstrap = false;
            _bootstrapNavigationId = args.NavigationId;
            return;
        }

        // External http(s) navigations are pushed to the system browser and
        // canceled here; schemes other than http(s) and about are canceled.
        if (!Uri.TryCreate(args.Uri, UriKind.Absolute, out var uri))
        {
            return;
        }

        var scheme = uri.Scheme.ToLowerInvariant();
        if (scheme is not ("http" or "https" or "about"))
        {
            args.Cancel = true;
            return;
        }

        // An about: URL or an internal host is allowed to load in this view.
        if ((scheme is "http" or "https") && !IsInternalHost(uri.Host))
        {
            args.Cancel = true;
            OpenExternally(uri);
            return;
        }

        // The view is now leaving the bootstrap page, for example for about:blank or another
        // internal page, so nothing revealable remains and the next Show boots afresh.
        _hasPage = false;
        _ready = false;
    }

    /// <summary>
    /// Closing from the error overlay fully resets the panel rather than hiding it, so the next
    /// open retries from scratch.
    /// </summary>
    private void OnErrorCloseClicked(object sender, RoutedEventArgs e)
    {
        Reset();
        Closed?.Invoke();
    }

    private void FailLoad()
    {
        if (!IsOpen)
        {
            // Nobody is waiting on the error overlay, so there is nothing to
            // show; just leave no half-loaded page behind.
            Reset();
            return;
        }

        ShowError();
    }

    /// <summary>
    /// IsOpen is left true, so the overlay stays up in the open panel. Clearing _hasPage makes the
    /// next Show boot a new page.
    /// </summary>
    private void ShowError()
    {
        _loadTimeout.Stop();
        _hasPage = false;
        Web.Visibility = Visibility.Collapsed;
        ErrorOverlay.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// "app.intercom.io" matches ".intercom.io" and "intercom.io" matches exactly, but
    /// "notintercom.io" matches neither, because the dot is part of the suffix test.
    /// </summary>
    private static bool IsInternalHost(string host)
    {
        if (string.IsNullOrEmpty(host)) return false;

        var lower = host.ToLowerInvariant();
        foreach (var suffix in InternalSuffixes)
        {
            if (lower == suffix || lower.EndsWith("." + suffix, StringComparison.Ordinal))
            {
                return true;
            }
        }
        return false;
    }

    private static void OpenExternally(Uri uri)
    {
        // Only http(s) is handed to the shell, which opens it with the default browser.
        if (uri.Scheme is not ("http" or "https"))
        {
            return;
        }

        try
        {
            Process.Start(new ProcessStartInfo(uri.ToString())
            {
                UseShellExecute = true
            });
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Failed to open external link: {ex.Message}");
        }
    }

    /// <summary>
    /// Returns the "token" string from a JSON body. Failed status codes, bad JSON, a missing or
    /// empty token, or a token that is not a JSON string (GetString throws) all give null.
    /// </summary>
    private static async Task<string?> FetchIntercomJwtAsync()
    {
        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, AppEnvironment.IntercomTokenUri);
            request.Headers.Accept.ParseAdd("application/json");
            using var response = await IxdalorHttp.Client.SendAsync(request);

            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            var body = await response.Content.ReadAsStringAsync();
            using var doc = JsonDocument.Parse(body);
            if (doc.RootElement.TryGetProperty("token", out var tokenElem))
            {
                var token = tokenElem.GetString();
                if (!string.IsNullOrEmpty(token))
                {
                    return token;
                }
            }

            return null;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Intercom token fetch failed: {ex.Message}");
            return null;
        }
    }

    /// <summary>
    /// The bootstrap page, with three placeholders filled by BuildBootstrapHtml. A loader polls
    /// every 100 ms up to 60 times (6 s) until the Intercom widget can boot and show. It then
    /// forces the home space every 150 ms, 20 times (3 s), and polls up to 120 more ticks (12 s,
    /// not counted while hidden) for a widget iframe of at least 300 by 450 pixels. Only the first
    /// terminal event, "ready" or "load_failed", is posted, prefixed by the generation.
    /// </summary>
    private const string HtmlTemplate = """
<!doctype html>
<html>
  <head>
    <meta charset="utf-8" />
    <meta name="viewport" content="width=device-width, initial-scale=1" />
    <style>
      html, body {
        width: 100%;
        height: 100%;
        margin: 0;
        padding: 0;
        overflow: hidden;
        background: #ffffff;
        font-family: "Segoe UI", -apple-system, BlinkMacSystemFont, sans-serif;
      }

      #loader {
        position: absolute;
        inset: 0;
        display: flex;
        flex-direction: column;
        align-items: center;
        justify-content: center;
        background: #ffffff;
        opacity: 1;
        transition: opacity 180ms ease-in-out;
        z-index: 1;
        gap: 12px;
      }

      #loader.hidden {
        opacity: 0;
        pointer-events: none;
      }

      .loader-spinner {
        width: 40px;
        height: 40px;
        border-radius: 50%;
        border: 4px solid #d8dde3;
        border-top-color: #1b7ec2;
        animation: spin 0.8s linear infinite;
      }

      .loader-label {
        color: #5a6270;
        font-size: 17px;
        font-weight: 600;
        letter-spacing: 0.1px;
      }

      @keyframes spin {
        to { transform: rotate(360deg); }
      }
    </style>
  </head>
  <body>
    <div id="loader">
      <div class="loader-spinner" aria-hidden="true"></div>
      <div class="loader-label">Loading Support…</div>
    </div>
    <script>
      window.intercomSettings = __INTERCOM_SETTINGS__;

      var hasRegisteredHideCallback = false;
      var hasBootedIntercom = false;
      var hasPostedTerminalEvent = false;
      var forceHomeTimer = null;
      var hidden = false;

      // Home is forced only for the first open; a hidden messenger comes
      // back where it was.
      window.__ixdalorStopHomeForcing = function() {
        if (forceHomeTimer) {
          clearInterval(forceHomeTimer);
          forceHomeTimer = null;
        }
      };

      // A collapsed control gives the messenger no size to open into, so
      // the readiness deadline does not count while hidden.
      window.__ixdalorSetHidden = function(value) {
        hidden = !!value;
        if (hidden) {
          window.__ixdalorStopHomeForcing();
        }
      };

      var notify = function(eventName) {
        if (window.chrome && window.chrome.webview && window.chrome.webview.postMessage) {
          window.chrome.webview.postMessage("__PAGE_GENERATION__:" + eventName);
        }
      };

      var hideLoader = function() {
        var loader = document.getElementById("loader");
        if (!loader) return;
        loader.classList.add("hidden");
        setTimeout(function() {
          if (loader.parentNode) {
            loader.parentNode.removeChild(loader);
          }
        }, 220);
      };

      var notifyFailure = function() {
        if (hasPostedTerminalEvent) return;
        hasPostedTerminalEvent = true;
        notify("load_failed");
      };

      var notifyReady = function() {
        if (hasPostedTerminalEvent) return;
        hasPostedTerminalEvent = true;
        hideLoader();
        notify("ready");
      };

      var registerHideCallback = function() {
        if (hasRegisteredHideCallback || typeof window.Intercom !== "function") return;
        window.Intercom("onHide", function() {
          window.__ixdalorStopHomeForcing();
          notify("hide");
        });
        hasRegisteredHideCallback = true;
      };

      var bootAndShow = function() {
        if (typeof window.Intercom !== "function") return false;
        if (!hasBootedIntercom) {
          window.Intercom("boot", window.intercomSettings);
          hasBootedIntercom = true;
        } else {
          window.Intercom("update", window.intercomSettings);
        }
        registerHideCallback();
        window.Intercom("show");
        window.Intercom("showSpace", "home");
        return true;
      };

      var forceHomeTab = function() {
        var attempts = 0;
        var maxAttempts = 20;
        forceHomeTimer = setInterval(function() {
          attempts += 1;
          if (typeof window.Intercom === "function") {
            window.Intercom("showSpace", "home");
          }
          if (attempts >= maxAttempts) {
            clearInterval(forceHomeTimer);
            forceHomeTimer = null;
          }
        }, 150);
      };

      var messengerIsFullyOpen = function() {
        var frames = document.querySelectorAll("iframe");
        for (var i = 0; i < frames.length; i += 1) {
          var frame = frames[i];
          var name = frame.getAttribute("name") || "";
          var src = frame.getAttribute("src") || "";
          var looksLikeIntercom =
            name.indexOf("intercom") !== -1 || src.indexOf("intercom") !== -1;
          if (!looksLikeIntercom) continue;
          var rect = frame.getBoundingClientRect();
          if (rect.width >= 300 && rect.height >= 450) {
            return true;
          }
        }
        return false;
      };

      var notifyReadyWhenOpen = function() {
        var attempts = 0;
        var maxAttempts = 120;
        var timer = setInterval(function() {
          if (hidden) return;
          attempts += 1;
          if (messengerIsFullyOpen()) {
            notifyReady();
            clearInterval(timer);
            return;
          }
          if (attempts >= maxAttempts) {
            notifyFailure();
            clearInterval(timer);
          }
        }, 100);
      };

      (function() {
        var w = window;
        var ic = w.Intercom;
        if (typeof ic === "function") {
          bootAndShow();
          return;
        }

        var i = function() { i.c(arguments); };
        i.q = [];
        i.c = function(args) { i.q.push(args); };
        w.Intercom = i;

        var d = document;
        var l = function() {
          var s = d.createElement("script");
          s.type = "text/javascript";
          s.async = true;
          s.src = "https://widget.intercom.io/widget/__INTERCOM_APP_ID__";
          var x = d.getElementsByTagName("script")[0];
          x.parentNode.insertBefore(s, x);
        };

        if (d.readyState === "complete") {
          l();
        } else if (w.attachEvent) {
          w.attachEvent("onload", l);
        } else {
          w.addEventListener("load", l, false);
        }
      })();

      (function() {
        var attempts = 0;
        var maxAttempts = 60;
        var timer = setInterval(function() {
          attempts += 1;
          if (bootAndShow()) {
            forceHomeTab();
            notifyReadyWhenOpen();
            clearInterval(timer);
            return;
          }
          if (attempts >= maxAttempts) {
            notifyFailure();
            clearInterval(timer);
          }
        }, 100);
      })();
    </script>
  </body>
</html>
""";

    private static string BuildBootstrapHtml(
        string? userId,
        string? name,
        string? email,
        int generation)
    {
        var settingsJson = BuildSettingsJson(userId, name, email);
        // The settings JSON is inserted last, so text from the user fields is not scanned by the
        // earlier placeholder replacements.
        return HtmlTemplate
            .Replace("__INTERCOM_APP_ID__", AppEnvironment.IntercomAppId)
            .Replace("__PAGE_GENERATION__", generation.ToString(CultureInfo.InvariantCulture))
            .Replace("__INTERCOM_SETTINGS__", settingsJson);
    }

    private static string BuildSettingsJson(
        string? userId,
        string? name,
        string? email)
    {
        // The dictionary keys become intercomSettings properties in the page and are passed
        // unchanged to Intercom's boot call.
        var settings = new Dictionary<string, object?>
        {
            ["app_id"] = AppEnvironment.IntercomAppId,
            // The messenger's default launcher is suppressed; the panel opens
            // the messenger itself.
            ["hide_default_launcher"] = true
        };

        // Values are trimmed, and null or whitespace-only ones leave the key out entirely: "  x  "
        // becomes "x", while "   " adds nothing.
        static void Put(Dictionary<string, object?> settings, string key, string? value)
        {
            var trimmed = value?.Trim();
            if (!string.IsNullOrEmpty(trimmed))
            {
                settings[key] = trimmed;
            }
        }

        Put(settings, "user_id", userId);
        Put(settings, "name", name);
        Put(settings, "email", email);

        return JsonSerializer.Serialize(settings);
    }

    /// <summary>
    /// Flushing pushes the wrapper's buffered bytes into the in-memory stream, and rewinding to 0
    /// lets WebView2 read the response from its first byte.
    /// </summary>
    private static IRandomAccessStream ToStream(string content)
    {
        var bytes = Encoding.UTF8.GetBytes(content);
        var stream = new Windows.Storage.Streams.InMemoryRandomAccessStream();
        var writer = stream.AsStreamForWrite();
        writer.Write(bytes, 0, bytes.Length);
        writer.Flush();
        stream.Seek(0);
        return stream;
    }
}
