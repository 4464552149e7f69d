/*
 * Hosts a detail pane that switches among three exclusive states: a media player for playable
 * entries, an image viewer for image entries, and an empty placeholder for anything else.
 * Configure stores the helper, agent id, window handle and resolvers. These are read when the
 * player view-model is created, which happens on the first playable entry. The view-model is then
 * reused across entries until Detach disposes it, and Configure calls Detach when the helper
 * instance changes. Page activity is stored separately and combined with player visibility, so the
 * player runs only while both hold. Events from the image viewer, player and view-model are
 * re-raised outward, while annotations, markers and keys reach only the visible child.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Core.Models;
using Ixdalor.Features.Comments;
using Ixdalor.Features.Comments.Core;
using Ixdalor.Features.DetailPanel.ImageViewer;
using Ixdalor.Features.DetailPanel.Player;
using Ixdalor.Services;

namespace Ixdalor.Features.DetailPanel;

public sealed partial class DetailPanelView : UserControl
{
    private HelperClient? _helperClient;
    private Guid? _localAgentId;
    private IntPtr _ownerHwnd;
    private Func<Guid, string>? _nodeIdResolver;
    private Func<Guid, bool?>? _onlineResolver;
    private PlayerCodecContext? _codecContext;
    private PlayerViewModel? _viewModel;
    /// <summary>
    /// Page activity from SetActive, kept so a player mounted later in MountPlayer receives the
    /// correct active state.
    /// </summary>
    private bool _active;

    public DetailPanelView()
    {
        InitializeComponent();
        // Each lambda reads the outer event when it is raised, so handlers subscribed after
        // construction still receive forwarded events.
        ImageViewer.FullscreenChanged += fullscreen => ImageFullscreenChanged?.Invoke(fullscreen);
        ImageViewer.StepSelectionRequested += delta => StepSelectionRequested?.Invoke(delta);
        Player.ComposingMarkerEdgeDragged +=
            (edge, ms) => ComposingMarkerEdgeDragged?.Invoke(edge, ms);
        Player.ComposingMarkerPlaybackExtended += ms => ComposingMarkerPlaybackExtended?.Invoke(ms);
        Player.CreateLinkRequested += entry => CreateLinkRequested?.Invoke(entry);
    }

    public event Action<FolderEntry>? CreateLinkRequested;

    public event Action<string>? ContactSupportRequested;

    public void SetLinkOffered(bool offered, bool entitled) => Player.SetLinkOffered(offered, entitled);

    internal FolderEntry? PlayerEntry => Player.Entry;
    public event Action<bool>? ImageFullscreenChanged;
    public event Action<int>? StepSelectionRequested;

    /// <summary>Raised when the player starts or stops playing.</summary>
    public event Action<bool>? PlayingChanged;

    public bool IsShowingImage => ImageViewer.Visibility == Visibility.Visible;

    /// <summary>
    /// Binds to a helper and optional local agent endpoint. Either may be null.
    /// </summary>
    public void Configure(HelperClient? helperClient, Guid? localAgentId, IntPtr ownerHwnd,
        Func<Guid, string>? nodeIdResolver = null,
        PlayerCodecContext? codecContext = null,
        Func<Guid, bool?>? onlineResolver = null)
    {
        // A different helper instance means the current view-model was built against the old one,
        // so it is disposed and rebuilt on the next mount. Passing the same instance keeps the
        // view-model and its loaded file.
        if (!ReferenceEquals(_helperClient, helperClient))
            Detach();

        _helperClient = helperClient;
        _localAgentId = localAgentId;
        _ownerHwnd = ownerHwnd;
        _nodeIdResolver = nodeIdResolver;
        _onlineResolver = onlineResolver;
        _codecContext = codecContext;
        // Only the codec context is pushed into a live view-model. New agent ids or resolvers
        // reach the player only when a new view-model is constructed after Detach.
        if (_viewModel != null) _viewModel.CodecContext = codecContext;
    }

    /// <summary>
    /// Mounts playback for video/audio and still-image preview for image rows.
    /// </summary>
    /// <param name="nodeId">Node to probe for the entry; may be null.</param>
    public void ShowEntry(FolderEntry? entry, string? nodeId, bool autoPlay = false)
    {
        // Playability is tested before Type, so any playable entry goes to the player whatever its
        // Type.
        if (entry is { IsPlayable: true } playable)
        {
            MountPlayer(playable, nodeId, autoPlay);
            return;
        }

        if (entry is { Type: EntryType.Image } image)
        {
            ShowImage(image);
            return;
        }

        ShowEmpty();
    }

    private void MountPlayer(FolderEntry entry, string? nodeId, bool autoPlay)
    {
        // Without an owner window handle, no player is mounted and the empty state is shown
        // instead.
        if (_ownerHwnd == IntPtr.Zero)
        {
            ShowEmpty();
            return;
        }

        HideImage();
        // The view-model is created once and reused for later entries. Handlers are attached only
        // here, which pairs with the single removal in Detach.
        if (_viewModel == null)
        {
            _viewModel = new PlayerViewModel(_helperClient, _localAgentId, _nodeIdResolver, _onlineResolver)
            {
                CodecContext = _codecContext,
            };
            _viewModel.PropertyChanged += OnPlayerPropertyChanged;
            _viewModel.ContactSupportRequested += OnPlayerContactSupportRequested;
        }
        Player.Mount(_viewModel, _ownerHwnd, entry, nodeId, autoPlay);
        // Reapplies the stored page activity, so a player mounted while the page is inactive stays
        // inactive.
        Player.SetActive(_active);

        Player.Visibility = Visibility.Visible;
        EmptyState.Visibility = Visibility.Collapsed;
    }

    private void ShowImage(FolderEntry entry)
    {
        Player.SetActive(false);
        Player.Visibility = Visibility.Collapsed;
        EmptyState.Visibility = Visibility.Collapsed;
        ImageViewer.Visibility = Visibility.Visible;
        ImageViewer.Show(entry, _helperClient);
    }

    private void HideImage()
    {
        // The early return makes this cheap to call on every state switch. Fullscreen is exited
        // before collapsing so the viewer is not left fullscreen while hidden.
        if (ImageViewer.Visibility == Visibility.Collapsed)
            return;
        ImageViewer.ExitFullscreenIfNeeded();
        ImageViewer.Visibility = Visibility.Collapsed;
        ImageViewer.Clear();
    }

    private void ShowEmpty()
    {
        HideImage();
        Player.SetActive(false);
        Player.Visibility = Visibility.Collapsed;
        EmptyState.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// Detail page visibility; the player is active only while this page is active and the
    /// player is shown.
    /// </summary>
    public void SetActive(bool active)
    {
        _active = active;
        // For example, SetActive(true) while an image is shown leaves the player inactive. A later
        // MountPlayer then activates it from _active.
        Player.SetActive(active && Player.Visibility == Visibility.Visible);
    }

    public bool TryHandlePlayerKey(KeyRoutedEventArgs e) =>
        Player.Visibility == Visibility.Visible && Player.TryHandlePlayerKey(e);

    public bool TryHandleImageKey(KeyRoutedEventArgs e) =>
        ImageViewer.Visibility == Visibility.Visible && ImageViewer.TryHandleKey(e);

    public bool TryImageZoom(int direction)
    {
        if (ImageViewer.Visibility != Visibility.Visible)
            return false;
        ImageViewer.Zoom(direction);
        return true;
    }

    public bool TryReloadPlayer()
    {
        // Reload requires a visible player and an attached view-model; otherwise false tells the
        // caller that nothing was reloaded.
        if (Player.Visibility != Visibility.Visible || _viewModel is not { IsAttached: true } vm)
            return false;
        vm.ReloadCommand.Execute(null);
        return true;
    }

    public void ApplyAnnotations(AnnotationEnvelope? envelope, AnnotationDraft? draft)
    {
        // The hidden child gets nulls so its overlays are cleared. In the empty state, both
        // children receive nulls because the player is collapsed.
        if (IsShowingImage)
        {
            Player.ApplyAnnotations(null, null);
            ImageViewer.ApplyAnnotations(envelope, draft);
        }
        else
        {
            ImageViewer.ApplyAnnotations(null, null);
            Player.ApplyAnnotations(
                Player.Visibility == Visibility.Visible ? envelope : null,
                Player.Visibility == Visibility.Visible ? draft : null);
        }
    }

    public event Action<PlayerScrubBar.MarkerEdge, int>? ComposingMarkerEdgeDragged;
    public event Action<int>? ComposingMarkerPlaybackExtended;

    public void ApplyComposingMarker(ComposingMarker? marker) =>
        Player.ApplyComposingMarker(Player.Visibility == Visibility.Visible ? marker : null);

    /// <summary>The loaded file + position in milliseconds; null when nothing loaded.</summary>
    public PlayheadReading? CurrentPlayheadReading()
    {
        var vm = _viewModel;
        // The pattern requires a non-empty OpenFileSri. Seconds are converted to milliseconds and
        // truncated, so 12.3456 s becomes 12345 ms.
        if (vm is not { OpenFileSri.Length: > 0 } loaded)
            return null;
        return new PlayheadReading(loaded.OpenFileSri!, (int)(vm.PositionSeconds * 1000));
    }

    public void PausePlayer() => _viewModel?.PauseIfPlaying();
    public void ResumePlayer() => _viewModel?.PlayIfPaused();
    public bool IsPlaying => _viewModel?.IsPlaying == true;

    /// <summary>Seek the loaded file to a marker's instant; false unless that file is loaded here.</summary>
    public bool TrySeekTo(string sri, int milliseconds)
    {
        var vm = _viewModel;
        // The comparison is ordinal. With no view-model or a different file loaded, the method
        // returns false without seeking.
        if (vm is null || !string.Equals(vm.OpenFileSri, sri, StringComparison.Ordinal))
            return false;
        vm.SeekToMilliseconds(milliseconds);
        return true;
    }

    public void Detach()
    {
        HideImage();
        // The player view is torn down while the view-model still exists. Its handlers are then
        // removed and it is disposed, and nulling it makes the next MountPlayer build a fresh one.
        Player.Teardown();
        if (_viewModel != null)
        {
            _viewModel.PropertyChanged -= OnPlayerPropertyChanged;
            _viewModel.ContactSupportRequested -= OnPlayerContactSupportRequested;
            _viewModel.Dispose();
        }
        _viewModel = null;
    }

    private void OnPlayerContactSupportRequested(string message)
    {
        ContactSupportRequested?.Invoke(message);
    }

    private void OnPlayerPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only IsPlaying changes are forwarded. The value is reread from the current view-model,
        // and reports false when there is none.
        if (e.PropertyName == nameof(PlayerViewModel.IsPlaying))
            PlayingChanged?.Invoke(_viewModel?.IsPlaying == true);
    }
}
