using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Ixdalor.Connect;
using Ixdalor.Core;
using Ixdalor.Core.Components;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Core.Subscription;
using Ixdalor.Features.Shortcuts;
using Ixdalor.Features.Sidebar;
using Ixdalor.Features.Transfers;
using Ixdalor.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Ixdalor.Features.FileBrowser;

/// <summary>
/// File Browser host: shows the current folder in either the classic list or the grid
/// layout, switched by the shell, together with the Ixdalor Connect banner and file opening.
/// </summary>
public sealed partial class FileBrowserHostView : UserControl
{
    private const string LogCategory = "FileBrowserHostView";

    public FileBrowserViewModel ViewModel => _viewModel;

    private readonly FileBrowserViewModel _viewModel = new();

    private HelperManager? _helper;
    private SubscriptionManager? _subscription;
    private IxdalorConnectGate? _connect;
    private Action? _bannerAction;

    private DispatcherQueueTimer? _healthBannerTimer;
    private bool _healthSubscribed;

    // The last entry of the current selection.
    private FolderEntry? _primaryEntry;

    /// <summary>
    /// True while the shown folder is being reloaded. The reload replaces the backing
    /// collection, which raises a transient empty selection; selection events raised inside
    /// that window must be ignored, or the preview would close on every refresh.
    /// </summary>
    private bool _refreshingSuppressDeselect;

    private const int   ErrorAccessDenied   = 5;     // ERROR_ACCESS_DENIED.
    private const int   ErrorNoAssociation  = 1155;  // ERROR_NO_ASSOCIATION.
    private const int   ErrorCancelled      = 1223;  // ERROR_CANCELLED: the user cancelled a prompt, e.g. UAC.

    public FileBrowserHostView()
    {
        InitializeComponent();

        ListBrowser.Bind(ViewModel);
        ListBrowser.DirectoryActivated += OnDirectoryActivated;
        ListBrowser.FileActivated += OnFileActivated;
        ListBrowser.RevealRequested += OnRevealRequested;
        ListBrowser.OpenSettingsRequested += () => OpenSettingsRequested?.Invoke();
        ListBrowser.TransferRequested += OnTransferRequested;
        ListBrowser.TransferDropped += OnTransferDropped;
        ListBrowser.CreateUploadLinkRequested += OnCreateUploadLinkRequested;
        ListBrowser.UploadLinkUpgradeRequested += OnUploadLinkUpgradeRequested;
        ListBrowser.TransferUpgradeRequested += OnTransferUpgradeRequested;
        ListBrowser.InviteToFolderRequested += OnInviteToFolderRequested;
        ListBrowser.SelectedEntriesChanged += OnSelectedEntriesChanged;

        GridBrowser.Bind(ViewModel);
        GridBrowser.DirectoryActivated += OnDirectoryActivated;
        GridBrowser.FileActivated += OnFileActivated;
        GridBrowser.RevealRequested += OnRevealRequested;
        GridBrowser.OpenSettingsRequested += () => OpenSettingsRequested?.Invoke();
        GridBrowser.TransferRequested += OnTransferRequested;
        GridBrowser.TransferDropped += OnTransferDropped;
        GridBrowser.CreateUploadLinkRequested += OnCreateUploadLinkRequested;
        GridBrowser.UploadLinkUpgradeRequested += OnUploadLinkUpgradeRequested;
        GridBrowser.TransferUpgradeRequested += OnTransferUpgradeRequested;
        GridBrowser.InviteToFolderRequested += OnInviteToFolderRequested;
        GridBrowser.SelectedEntriesChanged += OnSelectedEntriesChanged;

        ViewModel.PropertyChanged += OnViewModelChanged;
        InstallZoomAccelerators();
    }

    /// <summary>Shows or hides the optimized-media notice when the view model's state changes.</summary>
    private void OnViewModelChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(FileBrowserViewModel.OptimizedMediaUnknown))
            OptimizedMediaBanner.Visibility = ViewModel.OptimizedMediaUnknown ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>Raised when an Open Settings action is invoked.</summary>
    public event Action? OpenSettingsRequested;

    /// <summary>Raised with the selected items offered for transfer.</summary>
    public event Action<IReadOnlyList<FolderEntry>>? TransferRequested;

    /// <summary>Raised when items are dragged across regions, asking to copy them here.</summary>
    public event Action<TransferDropRequest>? TransferDropped;

    private void OnTransferRequested(IReadOnlyList<FolderEntry> entries)
    {
        // A file still being encoded as a proxy is left out of the transfer.
        var offerable = entries.Where(entry => !entry.IsPendingProxy).ToList();
        if (offerable.Count > 0) TransferRequested?.Invoke(offerable);
    }

    private void OnTransferDropped(TransferDropRequest request) => TransferDropped?.Invoke(request);

    /// <summary>Raised when one or more items ask the shell to mint an upload link.</summary>
    public event Action<IReadOnlyList<FolderEntry>>? CreateUploadLinkRequested;

    /// <summary>
    /// Raised when an upload link is attempted from an account whose plan does not include it.
    /// </summary>
    public event Action? UploadLinkUpgradeRequested;

    /// <summary>
    /// Raised when a transfer is attempted from an account whose plan does not include it.
    /// Counterpart to <see cref="UploadLinkUpgradeRequested"/>.
    /// </summary>
    public event Action? TransferUpgradeRequested;

    private void OnCreateUploadLinkRequested(IReadOnlyList<FolderEntry> entries)
        => CreateUploadLinkRequested?.Invoke(entries);

    private void OnUploadLinkUpgradeRequested() => UploadLinkUpgradeRequested?.Invoke();

    private void OnTransferUpgradeRequested() => TransferUpgradeRequested?.Invoke();

    /// <summary>Raised when an entry asks for the shell's invite dialog.</summary>
    public event Action<FolderEntry>? InviteToFolderRequested;

    /// <summary>Raised when a playable file is opened.</summary>
    public event Action<FolderEntry>? PreviewRequested;

    /// <summary>Raised when the primary selection changes (null when nothing is selected).</summary>
    public event Action<FolderEntry?>? PrimarySelectionChanged;

    /// <summary>
    /// Asked before a configured zoom accelerator applies. Returning true means another
    /// region claimed the keystroke and consumed it, so the browser never also zooms.
    /// </summary>
    public Func<int, bool>? ZoomPreempt { get; set; }

    /// <summary>
    /// Moves the file selection by <paramref name="delta"/> entries (±1). Returns false
    /// at either end of the list.
    /// </summary>
    public bool StepSelection(int delta)
    {
        // The grid is checked first; when neither layout is visible, as on the placeholder,
        // stepping fails.
        if (GridBrowser.Visibility == Visibility.Visible)
            return GridBrowser.StepSelection(delta);

        return ListBrowser.Visibility == Visibility.Visible && ListBrowser.StepSelection(delta);
    }

    private void OnSelectedEntriesChanged(IReadOnlyList<FolderEntry> selected)
    {
        // Only an empty selection is ignored during a refresh; a non-empty one still updates the
        // primary entry, so the re-added selection after the reload wins.
        if (selected.Count == 0 && _refreshingSuppressDeselect)
            return;

        // The primary entry is the last item of the selection, so a range or multi-select follows
        // the most recently added entry.
        _primaryEntry = selected.Count > 0 ? selected[selected.Count - 1] : null;
        PrimarySelectionChanged?.Invoke(_primaryEntry);
    }

    // =========================================================================
    // External commands (the shell's application menu)
    // =========================================================================

    /// <summary>
    /// Opens the selected folder as if it had been clicked — navigating into it. A no-op
    /// when the selection isn't a folder.
    /// </summary>
    public void OpenSelectedFolder()
    {
        if (_primaryEntry is { IsNavigableFolder: true } folder)
            OnDirectoryActivated(folder);
    }

    /// <summary>Forwards an entry's invite request to the shell.</summary>
    private void OnInviteToFolderRequested(FolderEntry entry) => InviteToFolderRequested?.Invoke(entry);

    /// <summary>Re-lists the shown folder.</summary>
    public void RefreshCurrentFolder() => _ = RefreshSuppressingDeselectAsync(false);

    /// <summary>Re-lists the shown folder when it is among <paramref name="changedSris"/>.</summary>
    public void RefreshIfShowing(System.Collections.Generic.IReadOnlySet<string> changedSris)
    {
        if (ViewModel.CurrentSri is { } sri && changedSris.Contains(sri))
            _ = RefreshSuppressingDeselectAsync(false);
    }

    /// <summary>
    /// Reloads the shown folder. The reload replaces the backing collection, so the view
    /// clears its selection and re-adds it — and that transient Clear/Add reads as a user
    /// deselect. Suppress deselects for the duration.
    /// </summary>
    private async Task RefreshSuppressingDeselectAsync(bool clearView)
    {
        // The flag is reset in finally so a failed refresh can't leave deselects suppressed for
        // good. Two overlapping refreshes share one flag, so the first to finish ends suppression
        // for both.
        _refreshingSuppressDeselect = true;
        try { await ViewModel.RefreshAsync(clearView); }
        finally { _refreshingSuppressDeselect = false; }
    }

    // Zoom accelerators resolve through the configurable shortcut catalog (the "File Browser"
    // group) and are scoped to this view's focus subtree. The text-input guard lets typed keys
    // through, because a focus-scoped accelerator would otherwise eat them.
    private void InstallZoomAccelerators()
    {
        // Hidden placement keeps the zoom chords out of tooltips.
        KeyboardAcceleratorPlacementMode = KeyboardAcceleratorPlacementMode.Hidden;
        InstallAccelerators(ShortcutCatalog.FileBrowser.ZoomIn, () =>
        {
            // Only an explicit true from the preempt hook skips the zoom; no hook, or false, lets
            // the browser zoom.
            if (ZoomPreempt?.Invoke(1) != true) ViewModel.ZoomIn();
        });
        InstallAccelerators(ShortcutCatalog.FileBrowser.ZoomOut, () =>
        {
            if (ZoomPreempt?.Invoke(-1) != true) ViewModel.ZoomOut();
        });
        InstallAccelerators(ShortcutCatalog.FileBrowser.ZoomReset, ViewModel.ZoomReset);
    }

    private void InstallAccelerators(Shortcut shortcut, Action invoke)
    {
        foreach (var chord in shortcut.Chords)
        {
            var accelerator = new KeyboardAccelerator { Key = chord.Key, Modifiers = chord.Modifiers };
            accelerator.Invoked += (_, args) =>
            {
                // The accelerator is left unhandled here, so the focused text box still receives
                // the keystroke.
                if (IsTextInputFocused()) return;   // let typed keys through

                invoke();
                // Marking it handled stops the same chord from also reaching an outer accelerator.
                args.Handled = true;
            };
            KeyboardAccelerators.Add(accelerator);
        }
    }

    private bool IsTextInputFocused()
    {
        // Before the view is in a visual tree there is no focus to check, so accelerators apply.
        if (XamlRoot is null) return false;
        var focused = FocusManager.GetFocusedElement(XamlRoot);
        return focused is TextBox or AutoSuggestBox;
    }

    /// <summary>Wires the region to its helper, subscription, and owner window.</summary>
    public void Configure(HelperManager helper, SubscriptionManager subscription, nint ownerHwnd)
    {
        ListBrowser.SetThumbnailClient(helper.Client);
        GridBrowser.SetThumbnailClient(helper.Client);
        ViewModel.SetHelperClient(helper.Client);
        // An agent id that doesn't parse as a Guid becomes null rather than failing Configure.
        var localAgentId = Guid.TryParse(helper.LocalAgentId, out var agentId)
            ? agentId : (Guid?)null;
        ViewModel.SetLocalAgentId(localAgentId);
        ViewModel.SetSubscription(subscription);

        // Handlers are moved only when the instance changes, so calling Configure again with the
        // same helper or subscription never subscribes twice.
        if (_helper != helper)
        {
            if (_helper is not null)
            {
                _helper.PropertyChanged -= OnHelperChanged;
                _helper.SettingsStore.PropertyChanged -= OnConnectStateChanged;
            }
            _helper = helper;
            _helper.PropertyChanged += OnHelperChanged;
            _helper.SettingsStore.PropertyChanged += OnConnectStateChanged;
        }
        if (_subscription != subscription)
        {
            if (_subscription is not null) _subscription.PropertyChanged -= OnConnectStateChanged;
            _subscription = subscription;
            _subscription.PropertyChanged += OnConnectStateChanged;
        }
        // The gate is rebuilt on every call, so it always pairs the current helper with the
        // current subscription.
        _connect = new IxdalorConnectGate(helper, subscription);
        // Mount health is process-wide; the flag keeps this view to one handler across repeated
        // Configure calls. Detach clears it so a later Configure subscribes again.
        if (!_healthSubscribed)
        {
            _healthSubscribed = true;
            MountAccess.Health.Changed += OnMountHealthChanged;
        }
        ListBrowser.SetConnect(_connect, ownerHwnd);
        GridBrowser.SetConnect(_connect, ownerHwnd);
        RenderConnectBanner();
    }

    /// <summary>
    /// Mount-health transitions are debounced to three seconds before the banner reacts,
    /// so a brief flicker never flashes a banner.
    /// </summary>
    private static readonly TimeSpan HealthBannerDebounce = TimeSpan.FromSeconds(3);

    /// <summary>
    /// The shared mount health moved — possibly off the UI thread. Every browser in the
    /// process hears this and renders its own banner after the debounce.
    /// </summary>
    private void OnMountHealthChanged(MountHealth.MountTransition transition)
    {
        // The event can arrive off the UI thread, so everything that touches the timer is
        // marshalled onto this view's queue. With no queue yet, the transition is dropped and the
        // next one or a later Configure renders the banner.
        var queue = DispatcherQueue;
        if (queue is null) return;
        queue.TryEnqueue(() =>
        {
            // The timer is created once per view and reused, so each new transition restarts the
            // same countdown; three transitions one second apart render the banner once, three
            // seconds after the last.
            _healthBannerTimer ??= queue.CreateTimer();
            _healthBannerTimer.Interval = HealthBannerDebounce;
            _healthBannerTimer.IsRepeating = false;
            // Removing before adding keeps exactly one Tick handler however many transitions
            // arrive; without it each transition would add another render per tick.
            _healthBannerTimer.Tick -= OnHealthBannerTick;
            _healthBannerTimer.Tick += OnHealthBannerTick;
            _healthBannerTimer.Start();
        });
    }

    private void OnHealthBannerTick(DispatcherQueueTimer sender, object args)
    {
        // The timer is non-repeating, and stopping it here also keeps a late start from rendering
        // twice.
        sender.Stop();
        RenderConnectBanner();
    }

    private void OnHelperChanged(object? sender, PropertyChangedEventArgs e)
    {
        // The banner depends on both the mount status and its classified failure.
        if (e.PropertyName is nameof(HelperManager.VfsStatus) or nameof(HelperManager.VfsMountFailure))
            RenderConnectBanner();
    }

    private void OnConnectStateChanged(object? sender, PropertyChangedEventArgs e) => RenderConnectBanner();

    /// <summary>Raised when the Ixdalor Connect banner is shown (true) or hidden (false).</summary>
    public event EventHandler<bool>? ConnectBannerVisibilityChanged;

    /// <summary>
    /// Shows or hides the Ixdalor Connect banner, distinguishing why file opening is unavailable.
    /// </summary>
    private void RenderConnectBanner()
    {
        // A null gate, as before Configure, counts as no block and hides the banner.
        if (_connect?.Block is not { } reason)
        {
            ConnectBanner.Visibility = Visibility.Collapsed;
            ConnectBannerVisibilityChanged?.Invoke(this, false);
            // Clearing the action makes a click that lands after the banner hides do nothing.
            _bannerAction = null;
            return;
        }

        // The gate's block reasons take precedence over a classified mount failure; a reason not
        // handled here falls through to the failure message or the generic banner.
        switch (reason)
        {
            case IxdalorConnectGate.BlockReason.NotEntitled:
                // Upgrade, not Restart: restarting cannot fix the cause.
                ShowConnectBanner(
                    "Open files from your computers directly in other apps with Ixdalor " +
                    "Connect — available on upgraded plans.",
                    "Upgrade",
                    () => UpgradeRouter.OpenBilling(UpgradeRouter.Source.IxdalorConnectVfs));
                return;
            case IxdalorConnectGate.BlockReason.TurnedOff:
                ShowConnectBanner(
                    "Ixdalor Connect is turned off, so files can't open in other apps.",
                    "Open Settings", () => OpenSettingsRequested?.Invoke());
                return;
            case IxdalorConnectGate.BlockReason.Unresponsive:
                ShowConnectBanner(
                    "A computer sharing files has stopped responding. Ixdalor is reconnecting.",
                    "Restart connection", () => _ = RestartConnectAsync());
                return;
        }

        // A classified mount failure carries its own message and recovery action.
        if (_connect?.MountFailure is { } failure)
        {
            if (failure.Action == VfsFailureAction.OpenSettings)
            {
                ShowConnectBanner(failure.Message, "Open Settings",
                    () => OpenSettingsRequested?.Invoke());
                return;
            }

            ShowConnectBanner(failure.Message, "Restart connection", () => _ = RestartConnectAsync());
            return;
        }

        ShowConnectBanner(
            "Ixdalor Connect isn't working right now, so files may not open in other apps.",
            "Restart connection", () => _ = RestartConnectAsync());
    }

    private void ShowConnectBanner(string message, string buttonText, Action action)
    {
        ConnectBannerText.Text = message;
        ConnectBannerButton.Content = buttonText;
        _bannerAction = action;
        ConnectBanner.Visibility = Visibility.Visible;
        ConnectBannerVisibilityChanged?.Invoke(this, true);
    }

    private void OnConnectBannerAction(object sender, RoutedEventArgs e) => _bannerAction?.Invoke();

    private async Task RestartConnectAsync()
    {
        if (_connect is null) return;
        try
        {
            await _connect.RestartAsync();
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(LogCategory, "Ixdalor Connect restart failed.", ex);
            if (XamlRoot is not null)
            {
                await VfsAlert.ShowMessageAsync(
                    XamlRoot,
                    "Restart failed",
                    ex.Message);
            }
        }
    }

    /// <summary>
    /// An entry with no agent id is never remote.
    /// </summary>
    private bool IsRemote(FolderEntry entry)
        => entry.AgentId is { } agentId && agentId != _viewModel.LocalAgentId;

    /// <summary>
    /// True when this entry is reached through the Ixdalor Connect mount on this computer.
    /// </summary>
    private bool IsOnMount(FolderEntry entry) => entry.IsOnMount(_viewModel.LocalAgentId);

    private string? ResolveEntryPath(FolderEntry entry)
    {
        // Entries not on the mount open by their own path; mounted ones are mapped under the
        // gate's mount root, and without a gate there is no path.
        if (!IsOnMount(entry)) return entry.Path;
        return _connect is { } connect
            ? ComputerResolver.FilePath(entry, _viewModel.CurrentAgentName, _viewModel.CurrentSharedRootName,
                _viewModel.CurrentSharedRoot, connect.MountRoot, _viewModel.LocalAgentId)
            : null;
    }

    private async void OnFileActivated(FolderEntry entry)
    {
        if (XamlRoot is null) return;

        // A playable file opens in the preview instead of another app.
        if (entry.IsPlayable)
        {
            PreviewRequested?.Invoke(entry);
            return;
        }

        // A file still being encoded as a proxy can't be opened yet.
        if (entry.IsPendingProxy)
        {
            await VfsAlert.ShowMessageAsync(XamlRoot, "Still Creating Proxy",
                $"“{entry.Name}” is still being encoded as a proxy. It opens once its encode finishes.");
            return;
        }

        if (IsOnMount(entry))
        {
            // The block is diagnosed for the entry's own computer.
            if (_connect?.BlockFor(entry.AgentId) is { } reason)
            {
                await VfsAlert.ShowAsync(
                    XamlRoot,
                    reason,
                    () => OpenSettingsRequested?.Invoke(),
                    _connect?.MountFailure);
                return;
            }
        }

        var path = ResolveEntryPath(entry);
        if (path is null)
        {
            await VfsAlert.ShowMessageAsync(
                XamlRoot,
                "Can't open file",
                $"Ixdalor couldn't work out where “{entry.Name}” lives on this computer.");
            return;
        }

        await OpenInShellAsync(entry, path, verb: null);
    }

    /// <summary>
    /// Hands <c>path</c> to the shell, bounded by the mount's open deadline.
    /// </summary>
    /// <remarks>
    /// The handoff runs under <see cref="MountAccess.RunShellAsync{T}"/> and what comes back is
    /// a value: a Win32 refusal is returned as its error code rather than thrown.
    /// <paramref name="verb"/> is null for the shell's default; <c>"openas"</c> shows the
    /// app chooser.
    /// </remarks>
    private async Task OpenInShellAsync(FolderEntry entry, string path, string? verb)
    {
        if (XamlRoot is null) return;

        // A mounted file is probed first, so an unresponsive computer is reported with the usual
        // block instead of a shell timeout.
        if (IsOnMount(entry) && !await ConfirmRemoteFilePresentAsync(entry, path)) return;

        var result = await MountAccess.RunShellAsync(() =>
        {
            try
            {
                var psi = new System.Diagnostics.ProcessStartInfo(path) { UseShellExecute = true };
                if (verb is not null) psi.Verb = verb;

                System.Diagnostics.Process.Start(psi);
                // Zero means the shell accepted the request; any other value is a Win32 code
                // explained under the Ok outcome.
                return 0;
            }
            catch (System.ComponentModel.Win32Exception ex) when (ex.NativeErrorCode != 0)
            {
                return ex.NativeErrorCode;
            }
        }, "open", onSlow: () => ShowMountToast($"Opening “{entry.Name}”…"));

        switch (result.Outcome)
        {
            case MountOutcome.Ok:
                // A non-zero code is the shell's refusal, explained on its own.
                if (result.Value != 0) await ExplainShellRefusalAsync(entry, path, result.Value);
                break;

            case MountOutcome.Timeout:
                IxdalorLog.Warn(LogCategory, $"Open timed out handing '{path}' to the shell.");
                // Reported against the owning computer's share of the mount.
                if (IsOnMount(entry) && _connect is { } timeoutConnect)
                {
                    MountAccess.ReportOutcome(entry.AgentId, timeoutConnect.LocalAgentId,
                        timeoutConnect.MountRoot, _viewModel.CurrentAgentName, MountOutcome.Timeout);
                }
                await VfsAlert.ShowMessageAsync(
                    XamlRoot,
                    "Can't open file",
                    $"Windows is taking too long to open “{entry.Name}”. The computer sharing it may have stopped responding.");
                break;

            default:
                await VfsAlert.ShowMessageAsync(
                    XamlRoot,
                    "Can't open file",
                    $"Something went wrong opening “{entry.Name}”. Please try again.");
                break;
        }
    }

    /// <summary>
    /// Turns a refusal from the shell into advice the user can act on.
    /// </summary>
    private async Task ExplainShellRefusalAsync(FolderEntry entry, string path, int win32)
    {
        // The user said they don't want it — most often the UAC prompt on an elevated
        // shortcut, or dismissing the app chooser. Saying something would be noise.
        if (win32 == ErrorCancelled) return;

        IxdalorLog.Warn(LogCategory,
            $"Shell refused to open '{path}': {new System.ComponentModel.Win32Exception(win32).Message} (Win32 {win32}).");

        if (XamlRoot is null) return;

        switch (win32)
        {
            case ErrorAccessDenied:
                await VfsAlert.ShowMessageAsync(
                    XamlRoot,
                    "Can't open file",
                    $"Windows blocked Ixdalor from opening “{entry.Name}”. Check the file's permissions.");
                break;

            case ErrorNoAssociation:
            {
                // For a name with no extension, the message names the file itself instead of an
                // empty extension.
                var extension = Path.GetExtension(entry.Name);
                await VfsAlert.ShowActionAsync(
                    XamlRoot,
                    "Can't open file",
                    string.IsNullOrEmpty(extension)
                        ? $"No app on this computer is set up to open “{entry.Name}”."
                        : $"No app on this computer is set up to open “{extension}” files.",
                    "Choose an app…",
                    () => _ = OpenInShellAsync(entry, path, verb: "openas"));
                break;
            }

            default:
                await VfsAlert.ShowMessageAsync(
                    XamlRoot,
                    "Can't open file",
                    $"Windows couldn't open “{entry.Name}” (error {win32}).");
                break;
        }
    }

    /// <summary>
    /// Confirms the entry is present on the mount before opening it, and returns false
    /// whenever the mount can't serve the open.
    /// </summary>
    private async Task<bool> ConfirmRemoteFilePresentAsync(FolderEntry entry, string path)
    {
        // With no gate there is no mount root to probe, so the open is refused.
        if (XamlRoot is null || _connect is not { } connect) return false;

        // The probe is bounded, so an unresponsive computer can't hold the open.
        var probe = await MountAccess.ClassifyQueuedAsync(
            path, "open", entry.AgentId, connect.LocalAgentId, connect.MountRoot,
            _viewModel.CurrentAgentName,
            onSlow: () => ShowMountToast($"Opening “{entry.Name}”…"));

        // A timed-out or unavailable probe means the computer sharing the file isn't responding.
        if (probe.Outcome == MountOutcome.Timeout || probe.Value == MountEntryKind.Unavailable)
        {
            await VfsAlert.ShowAsync(XamlRoot, IxdalorConnectGate.BlockReason.Unresponsive,
                () => OpenSettingsRequested?.Invoke());
            return false;
        }

        if (probe.Outcome != MountOutcome.Ok || probe.Value == MountEntryKind.Missing)
        {
            await VfsAlert.ShowMessageAsync(
                XamlRoot,
                "File not available",
                $"“{entry.Name}” isn't available at its expected Ixdalor Connect location yet. Try again in a moment.");
            return false;
        }

        return true;
    }

    /// <summary>
    /// The brief "this action is running" notice for shell hand-off and reveal operations
    /// that themselves only hand a request over and return immediately — too brief for a modal.
    /// </summary>
    private void ShowMountToast(string message)
    {
        DispatcherQueue?.TryEnqueue(() => MountToast.Show(message, IxdalorToastVariant.Success));
    }

    private async void OnRevealRequested(IReadOnlyList<FolderEntry> entries)
    {
        if (XamlRoot is null || entries.Count == 0) return;

        // The block is diagnosed for the computer owning the first mounted entry.
        var remote = entries.FirstOrDefault(IsOnMount);
        if (remote is not null &&
            _connect?.BlockFor(remote.AgentId) is { } reason)
        {
            await VfsAlert.ShowAsync(
                XamlRoot,
                reason,
                () => OpenSettingsRequested?.Invoke(),
                _connect?.MountFailure);
            return;
        }

        // Entries with no resolvable path are dropped; the reveal goes ahead as long as at least
        // one remains.
        var paths = entries.Select(ResolveEntryPath).Where(path => !string.IsNullOrEmpty(path))
            .Cast<string>().ToList();
        if (paths.Count == 0)
        {
            await VfsAlert.ShowMessageAsync(
                XamlRoot,
                "Can't reveal in Explorer",
                "These files aren't available in Explorer right now.");
            return;
        }

        // The gate is copied once so every later step sees the same gate, even if Configure swaps
        // it during the awaits.
        var connect = _connect;
        if (remote is not null && connect is not null &&
            !await MountAccess.EnsureUsableAsync(remote.AgentId, connect.LocalAgentId,
                connect.MountRoot, _viewModel.CurrentAgentName))
        {
            await VfsAlert.ShowAsync(XamlRoot, IxdalorConnectGate.BlockReason.Unresponsive,
                () => OpenSettingsRequested?.Invoke());
            return;
        }

        // Selects the items in an Explorer window, bounded by the mount's deadline.
        var result = await MountAccess.RunShellAsync(
            () => ExplorerReveal.SelectItems(paths),
            "reveal",
            onSlow: () => ShowMountToast("Opening Explorer…"));

        if (result.Outcome == MountOutcome.Timeout)
        {
            IxdalorLog.Warn(LogCategory, $"Reveal timed out for {paths.Count} path(s).");
            if (remote is not null && connect is not null)
            {
                MountAccess.ReportOutcome(remote.AgentId, connect.LocalAgentId,
                    connect.MountRoot, _viewModel.CurrentAgentName, MountOutcome.Timeout);
            }
            await VfsAlert.ShowAsync(
                XamlRoot,
                IxdalorConnectGate.BlockReason.Unresponsive,
                () => OpenSettingsRequested?.Invoke());
            return;
        }

        // A finished call that returns false gets the same message as a failed outcome.
        if (!result.IsOk || !result.Value)
        {
            await VfsAlert.ShowMessageAsync(
                XamlRoot,
                "Can't reveal in Explorer",
                "These files aren't available in Explorer right now.");
        }
    }

    /// <summary>
    /// Detaches the region from its view model, helper, subscription, and mount health.
    /// </summary>
    public void Detach()
    {
        ViewModel.Detach();
        // Unsubscribing from the process-wide health event matters most here; otherwise the static
        // event would keep this view alive and rendering.
        if (_healthSubscribed)
        {
            _healthSubscribed = false;
            MountAccess.Health.Changed -= OnMountHealthChanged;
        }
        // A pending tick is stopped so a detached view doesn't render its banner.
        _healthBannerTimer?.Stop();
        if (_helper is not null)
        {
            _helper.PropertyChanged -= OnHelperChanged;
            _helper.SettingsStore.PropertyChanged -= OnConnectStateChanged;
            _helper = null;
        }
        if (_subscription is not null)
        {
            _subscription.PropertyChanged -= OnConnectStateChanged;
            _subscription = null;
        }
    }

    /// <summary>Raised with the new breadcrumb text when the shown folder changes.</summary>
    public event Action<string>? CrumbChanged;

    /// <summary>Raised when clearing the shown folder clears a previous search.</summary>
    public event Action? SearchClearRequested;

    /// <summary>The Ixdalor item whose folder is currently shown, or null.</summary>
    internal SidebarItem? CurrentFolderItem { get; private set; }

    /// <summary>Clears the shown folder if it is <paramref name="path"/> or below it.</summary>
    public void ClearIfShowingLocal(string path)
    {
        if (CurrentFolderItem is { Kind: SidebarItemKind.LocalFolder } item &&
            item.Path is { } current && IsSameOrDescendant(current, path))
        {
            Clear();
        }
    }

    // Matched by agent id only, never by a display name, which may change.
    public void ClearIfShowingRemote(Guid agentId, string? path = null)
    {
        // A null path clears whatever folder of that agent is shown.
        if (CurrentFolderItem is { Kind: SidebarItemKind.RemoteFolder, AgentId: { } id, Path: { } current } &&
            id == agentId && (path is null || IsSameOrDescendant(current, path)))
        {
            Clear();
        }
    }

    private void Clear()
    {
        CurrentFolderItem = null;
        // The view model is reset before the search-clear event, so listeners see an empty folder.
        ViewModel.Reset();
        SearchClearRequested?.Invoke();
        ShowDefaultPlaceholder();
    }

    private static bool IsSameOrDescendant(string candidate, string root)
    {
        // Example: "C:\A" matches "c:\a", and "C:\A\B" lies below "C:\A\", while "C:\AB" never
        // lies below "C:\A" because a separator is required after the root.
        if (string.Equals(candidate, root, StringComparison.OrdinalIgnoreCase)) return true;
        var treeRoot = root.TrimEnd('\\', '/');
        return candidate.StartsWith(treeRoot + "\\", StringComparison.OrdinalIgnoreCase)
            || candidate.StartsWith(treeRoot + "/", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>Synchronous shell event entry over the async host flow.</summary>
    public void ShowFolder(SidebarItem item) => _ = ShowFolderAsync(item);

    /// <summary>
    /// Shows the registered folder.
    /// </summary>
    /// <remarks>
    /// Returns the listing's task so a caller that is not a shell event handler can observe a
    /// failure rather than orphan it, as <see cref="ShowLinkAsync"/> does.
    /// </remarks>
    private Task ShowFolderAsync(SidebarItem item)
    {
        CurrentFolderItem = item;
        CrumbChanged?.Invoke(item.Name);
        BodyIcon.Glyph = "\uE8B7";   // Page icon: file glyphs only, no brand icons.

        // A folder with no path gets a placeholder; no listing starts, and the completed task
        // reports success.
        if (item.Path is not { } path)
        {
            ShowPlaceholder(item.Name, "This folder can't be opened.");
            return Task.CompletedTask;
        }

        // The layout is shown before the load so its progress and result appear in place of the
        // placeholder.
        ShowActiveBrowser();

        if (item.Kind is SidebarItemKind.RemoteFolder && item.AgentId is { } agentId)
            return _viewModel.ResetToRemoteAsync(item.Name, agentId, path, item.AgentName, item.SharedRootName, item.SharedRootPath);
        return _viewModel.ResetToLocalAsync(item.Name, path);
    }

    /// <summary>
    /// Shows the folder a link points into; for a file link, shows its parent folder with the
    /// file selected. Returns null when the link can't be resolved or its folder fails to load.
    /// </summary>
    public async Task<DeepLinkLanding?> ShowLinkAsync(SidebarItem link, Guid agentId)
    {
        if (link.Path is not { } path) return null;

        DeepLinkLanding landing;
        try
        {
            landing = await _viewModel.ResolveLinkAsync(agentId, path);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Could not resolve link '{path}': {ex.Message}");
            return null;
        }

        // A file link: the parent folder shown, the file selected in it.
        if (landing is DeepLinkLanding.File file)
        {
            // No parent folder: the landing is returned as it is.
            if (file.In is not { } folder) return file;

            var folderItem = new SidebarItem
            {
                Name = folder.Name,
                Kind = link.Kind,
                Glyph = link.Glyph,
                Path = folder.Path,
                AgentId = link.AgentId,
                AgentName = landing.Place?.ComputerName ?? link.AgentName,
                SharedRootName = landing.Place?.SharedRootName ?? link.SharedRootName,
                SharedRootPath = landing.Place?.SharedRootPath ?? link.SharedRootPath
            };
            // A failed parent load clears the view and declines the link, so no selection is
            // attempted on a stale list.
            if (!await ShowLinkedFolderAsync(folderItem)) return null;

            // The selection must never point at an entry the load didn't keep, or the
            // preview pane would show a file that isn't in the list.
            var selection = DeepLinkLanding.Selection(file.Entry,
                _viewModel.State.Data ?? Array.Empty<FolderEntry>());
            SelectEntry(selection);
            return file with { Entry = selection };
        }

        if (!await ShowLinkedFolderAsync(new SidebarItem
        {
            Name = link.Name,
            Kind = link.Kind,
            Glyph = link.Glyph,
            Path = path,
            AgentId = link.AgentId,
            AgentName = landing.Place?.ComputerName ?? link.AgentName,
            SharedRootName = landing.Place?.SharedRootName ?? link.SharedRootName,
            SharedRootPath = landing.Place?.SharedRootPath ?? link.SharedRootPath
        }))
            return null;
        return landing;
    }

    /// <summary>
    /// Shows the folder a link landed in, mapping a load that failed into a declined landing
    /// (<c>false</c>) after clearing the view. The folder's task is awaited so a load failure
    /// is observed.
    /// </summary>
    private async Task<bool> ShowLinkedFolderAsync(SidebarItem folder)
    {
        await ShowFolderAsync(folder);
        // Any phase other than Failure counts as landed, including a folder that loaded empty.
        if (_viewModel.State.Phase != LoadPhase.Failure) return true;

        Clear();
        return false;
    }

    /// <summary>
    /// Selects and reveals <paramref name="entry"/> in whichever layout is showing.
    /// Both layouts are bound, so only the visible one needs the selection.
    /// </summary>
    private bool SelectEntry(FolderEntry entry)
    {
        // When neither layout is visible, nothing is selected and false is returned.
        if (GridBrowser.Visibility == Visibility.Visible)
            return GridBrowser.SelectEntry(entry);

        return ListBrowser.Visibility == Visibility.Visible && ListBrowser.SelectEntry(entry);
    }

    private void OnDirectoryActivated(FolderEntry entry)
    {
        CrumbChanged?.Invoke(entry.Name);
        // The shown item is updated before navigation starts, so ClearIfShowing checks match the
        // folder being entered even while it loads.
        CurrentFolderItem = new SidebarItem
        {
            Name = entry.Name, Kind = IsRemote(entry) ? SidebarItemKind.RemoteFolder : SidebarItemKind.LocalFolder,
            Glyph = "\uE8B7", Path = entry.Path, AgentId = entry.AgentId,
            AgentName = _viewModel.CurrentAgentName, SharedRootName = _viewModel.CurrentSharedRootName,
            SharedRootPath = _viewModel.CurrentSharedRoot
        };

        // The navigation task is not awaited, so a failure there isn't observed here.
        if (IsRemote(entry) && entry.AgentId is { } agentId)
            _viewModel.NavigateToRemoteAsync(entry.Name, agentId, entry.Path);
        else
            _viewModel.NavigateToLocalAsync(entry.Name, entry.Path);
    }

    /// <summary>
    /// Moves the browser back (<paramref name="back"/> true) or forward one level in its
    /// navigation history — driven by the shell's Back / Forward buttons.
    /// </summary>
    public void NavigateHistory(bool back) => _ = NavigateHistoryAsync(back);

    private async Task NavigateHistoryAsync(bool back)
    {
        var navigated = back
            ? await _viewModel.GoBackAsync()
            : await _viewModel.GoForwardAsync();
        // A step with no history leaves the layout and breadcrumb alone.
        if (!navigated) return;

        ShowActiveBrowser();
        CrumbChanged?.Invoke(_viewModel.CurrentName ?? string.Empty);
    }

    private void ShowActiveBrowser()
    {
        PlaceholderPanel.Visibility = Visibility.Collapsed;
        ListBrowser.Visibility = _gridActive ? Visibility.Collapsed : Visibility.Visible;
        GridBrowser.Visibility = _gridActive ? Visibility.Visible : Visibility.Collapsed;
    }

    private void ShowDefaultPlaceholder()
    {
        BodyIcon.Glyph = "\uE8B7";   // Page icon: file glyphs only, no brand icons.
        ShowPlaceholder("Select a folder", "Choose a folder to browse its files.");
    }

    private void ShowPlaceholder(string title, string caption)
    {
        ListBrowser.Visibility = Visibility.Collapsed;
        GridBrowser.Visibility = Visibility.Collapsed;
        PlaceholderPanel.Visibility = Visibility.Visible;
        BodyTitle.Text = title;
        BodyCaption.Text = caption;
        BodyCaption.Visibility = string.IsNullOrEmpty(caption) ? Visibility.Collapsed : Visibility.Visible;
    }

    /// <summary>
    /// The starting layout is read from saved preferences, and SetViewMode writes each change back.
    /// </summary>
    private bool _gridActive = UserPreferences.GridViewActive;

    /// <summary>Switches between the classic list (false) and grid (true) layouts.</summary>
    public void SetViewMode(bool gridActive)
    {
        _gridActive = gridActive;
        UserPreferences.GridViewActive = gridActive;
        // The layout only shows when a folder is current; otherwise switching modes keeps the
        // placeholder.
        if (ViewModel.CurrentPath is not null) ShowActiveBrowser();
        else ShowDefaultPlaceholder();
    }

    /// <summary>Sets the search term on the shown folder.</summary>
    public void SetSearch(string query)
    {
        _ = ViewModel.SetSearchAsync(query);
    }

    /// <summary>Moves keyboard focus into whichever layout is active.</summary>
    public void FocusEntries()
    {
        if (_gridActive) GridBrowser.FocusEntries();
        else ListBrowser.FocusEntries();
    }
}
