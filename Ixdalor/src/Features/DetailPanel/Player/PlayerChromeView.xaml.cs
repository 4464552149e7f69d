using System.ComponentModel;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Hosting;
using Microsoft.UI.Xaml.Input;
using Ixdalor.Core.Models;
using Ixdalor.Features.Comments;
using Ixdalor.Features.Comments.Core;
using Windows.Foundation;
using Windows.Graphics;

namespace Ixdalor.Features.DetailPanel.Player;

/// <summary>
/// The docked player: the video surface with its overlay, and beneath them the scrub bar (with the
/// composing comment's marker), play/pause, timecode, track badges, the create-link offer, mute
/// and fullscreen. It mounts a <see cref="PlayerViewModel"/> on a file and relays the marker's
/// edits to the comments pane. The overlay lives in its own XAML island, a window kept over the
/// video's native child window (which covers anything in this view's tree): it follows the
/// video's rectangle and fullscreen host, and takes input only while one of its layers does.
/// </summary>
public sealed partial class PlayerChromeView : UserControl
{
    private PlayerViewModel? _viewModel;
    private string? _nodeId;
    private bool _autoPlay;
    private bool _active;
    private ComposingMarker? _marker;
    private PlayerTrackKey? _selectedTrack;
    private bool _showAudioList;
    private nint _ownerHwnd;
    private DesktopWindowXamlSource? _overlayHost;

    public PlayerChromeView()
    {
        InitializeComponent();
        Surface.SurfaceReady += OnSurfaceReady;
        Surface.ClickRequested += () => _viewModel?.TogglePlayPauseCommand.Execute(null);
        ScrubBar.ScrubStarted += () => _viewModel?.StartScrubbing();
        ScrubBar.ScrubDelta += f => _viewModel?.UpdateScrubbing(f);
        ScrubBar.ScrubEnded += f => _viewModel?.FinishScrubbing(f);
        ScrubBar.MarkerEdgeDragged += (edge, fraction) =>
            ComposingMarkerEdgeDragged?.Invoke(edge, (int)(fraction * (_viewModel?.DurationSeconds ?? 0) * 1000));
        Badges.TrackTapped += OnBadgeTapped;
        Badges.AudioListToggleRequested += OnAudioListToggled;
        Surface.ScreenRectChanged += OnScreenRectChanged;
        Surface.FullscreenHostChanged += OnFullscreenHostChanged;
        Overlay.InteractivityChanged += OnOverlayInteractivityChanged;
        Overlay.TrackMuteToggled += key => _viewModel?.ToggleTrackMute(key);
        Overlay.AudioTrackPicked += key =>
        {
            _selectedTrack = key;
            Overlay.HideTrackLayers();
            UpdateBadges();
        };
        Overlay.TrackLayerDismissed += () =>
        {
            _showAudioList = false;
            Overlay.HideTrackLayers();
            UpdateBadges();
        };
    }

    private PlayerOverlayView Overlay { get; } = new();

    /// <summary>The mounted view-model, if any.</summary>
    public PlayerViewModel? Session => _viewModel;

    /// <summary>The file mounted last.</summary>
    public FolderEntry? Entry { get; private set; }

    /// <summary>A composing-marker edge was dragged to the given millisecond.</summary>
    public event Action<PlayerScrubBar.MarkerEdge, int>? ComposingMarkerEdgeDragged;

    /// <summary>Playback moved a marker that follows playback on to the given millisecond.</summary>
    public event Action<int>? ComposingMarkerPlaybackExtended;

    public event Action<FolderEntry>? CreateLinkRequested;

    /// <summary>
    /// Shows <paramref name="entry"/> through <paramref name="viewModel"/>: binds it, creates the
    /// surface's child window under <paramref name="ownerHwnd"/> once, and opens the file when the
    /// native player is attached.
    /// </summary>
    public void Mount(PlayerViewModel viewModel, nint ownerHwnd, FolderEntry entry, string? nodeId, bool autoPlay)
    {
        if (!ReferenceEquals(_viewModel, viewModel))
        {
            Unbind();
            _viewModel = viewModel;
            viewModel.PropertyChanged += OnViewModelChanged;
            viewModel.FullscreenChanged += OnFullscreenChanged;
            viewModel.Tracks.CollectionChanged += OnTracksChanged;
            Overlay.Bind(viewModel);
        }

        Entry = entry;
        _nodeId = nodeId;
        _autoPlay = autoPlay;
        _selectedTrack = null;
        _showAudioList = false;
        _ownerHwnd = ownerHwnd;
        Surface.Initialize(ownerHwnd);
        if (viewModel.IsAttached)
        {
            _ = viewModel.OpenAsync(entry, nodeId ?? string.Empty, autoPlay);
        }
        else if (Surface.ChildHandle != 0)
        {
            OnSurfaceReady(Surface.ChildHandle);
        }

        ApplyAll();
    }

    public void SetActive(bool active)
    {
        _active = active;
        Surface.SetActive(active);
        if (active) _overlayHost?.SiteBridge.Show(); else _overlayHost?.SiteBridge.Hide();
        _viewModel?.SetOnScreen(active);
        if (active) _viewModel?.ExposeVideo();
    }

    public void Teardown()
    {
        Unbind();
        _viewModel = null;
        Entry = null;
        _marker = null;
        ScrubBar.SetMarker(null, null);
        Overlay.HideTrackLayers();
    }

    public bool TryHandlePlayerKey(KeyRoutedEventArgs e) =>
        _viewModel is { } vm && PlayerChords.TryHandle(vm, e);

    public void ApplyAnnotations(AnnotationEnvelope? envelope, AnnotationDraft? draft) =>
        Overlay.ApplyAnnotations(envelope, draft, MediaSize());

    public void ApplyComposingMarker(ComposingMarker? marker)
    {
        _marker = marker;
        UpdateMarker();
    }

    /// <summary>Offers the create-link button when <paramref name="offered"/>; without the
    /// entitlement it reads as an upgrade.</summary>
    public void SetLinkOffered(bool offered, bool entitled)
    {
        CreateLinkButton.Visibility = offered ? Visibility.Visible : Visibility.Collapsed;
        ToolTipService.SetToolTip(CreateLinkButton, entitled ? "Create a link" : "Create a link (upgrade)");
    }

    private async void OnSurfaceReady(nint childHwnd)
    {
        if (_viewModel is not { } vm) return;
        await vm.AttachSurfaceAsync(childHwnd);
        // The mount may have moved on while the player was created; open what is mounted now.
        if (ReferenceEquals(vm, _viewModel) && vm.IsAttached && Entry is { } entry)
        {
            vm.SetOnScreen(_active);
            await vm.OpenAsync(entry, _nodeId ?? string.Empty, _autoPlay);
        }
    }

    private void Unbind()
    {
        if (_viewModel is not { } vm) return;
        vm.PropertyChanged -= OnViewModelChanged;
        vm.FullscreenChanged -= OnFullscreenChanged;
        vm.Tracks.CollectionChanged -= OnTracksChanged;
    }

    private void OnFullscreenChanged(bool fullscreen) => Surface.SetFullscreen(fullscreen);

    // The first placement follows the child window's creation, so the island made here stacks over it.
    private void OnScreenRectChanged(int x, int y, int width, int height)
    {
        if (_overlayHost is null)
        {
            _overlayHost = new DesktopWindowXamlSource();
            _overlayHost.Initialize(Win32Interop.GetWindowIdFromWindow(_ownerHwnd));
            _overlayHost.Content = Overlay;
            if (!_active) _overlayHost.SiteBridge.Hide();
            OnOverlayInteractivityChanged();
        }

        _overlayHost.SiteBridge.MoveAndResize(new RectInt32(x, y, width, height));
        _overlayHost.SiteBridge.MoveInZOrderAtTop();
    }

    // Into the fullscreen popup over the video, and back under the main window before the popup goes.
    private void OnFullscreenHostChanged(nint hostHwnd, int width, int height)
    {
        if (_overlayHost is not { } host) return;
        PlayerInterop.SetParent(Win32Interop.GetWindowFromWindowId(host.SiteBridge.WindowId), hostHwnd != 0 ? hostHwnd : _ownerHwnd);
        host.SiteBridge.MoveInZOrderAtTop();
        if (hostHwnd != 0) host.SiteBridge.MoveAndResize(new RectInt32(0, 0, width, height));
    }

    // A disabled child window is passed over by the mouse, so clicks reach the video beneath.
    private void OnOverlayInteractivityChanged()
    {
        if (Overlay.IsInteractive) _overlayHost?.SiteBridge.Enable(); else _overlayHost?.SiteBridge.Disable();
    }

    private void OnTracksChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) => UpdateBadges();

    private void OnViewModelChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(PlayerViewModel.IsPlaying):
                UpdatePlayPause();
                break;
            case nameof(PlayerViewModel.TimecodeText):
                Timecode.Text = _viewModel?.TimecodeText ?? string.Empty;
                break;
            case nameof(PlayerViewModel.Progress):
            case nameof(PlayerViewModel.PositionSeconds):
                ScrubBar.Progress = _viewModel?.Progress ?? 0;
                FollowPlayback();
                break;
            case nameof(PlayerViewModel.DurationSeconds):
                UpdateMarker();
                break;
            case nameof(PlayerViewModel.IsMuted):
            case nameof(PlayerViewModel.VolumeGlyph):
                MuteIcon.Glyph = _viewModel?.VolumeGlyph ?? "\uE767";
                break;
        }
    }

    private void ApplyAll()
    {
        UpdatePlayPause();
        Timecode.Text = _viewModel?.TimecodeText ?? string.Empty;
        ScrubBar.Progress = _viewModel?.Progress ?? 0;
        MuteIcon.Glyph = _viewModel?.VolumeGlyph ?? "\uE767";
        UpdateBadges();
        UpdateMarker();
    }

    private void UpdatePlayPause() =>
        PlayPauseIcon.Glyph = _viewModel?.IsPlaying == true ? "\uE769" : "\uE768";

    private void UpdateBadges() =>
        Badges.Update(_viewModel?.Tracks.ToList() ?? [], _selectedTrack, _showAudioList);

    // The marker in fractions of the duration; nothing is shown before the duration is known.
    private void UpdateMarker()
    {
        var duration = (_viewModel?.DurationSeconds ?? 0) * 1000;
        if (_marker is not { } marker || duration <= 0)
        {
            ScrubBar.SetMarker(null, null);
            return;
        }

        ScrubBar.SetMarker(marker.StartMilliseconds / duration, marker.EndMilliseconds is { } end ? end / duration : null);
    }

    // A marker that follows playback is extended to the playhead as it plays.
    private void FollowPlayback()
    {
        if (_marker is { TracksPlayback: true } && _viewModel is { IsPlaying: true } vm)
        {
            ComposingMarkerPlaybackExtended?.Invoke((int)(vm.PositionSeconds * 1000));
        }
    }

    private void OnBadgeTapped(PlayerTrackKey key)
    {
        if (_viewModel is not { } vm || vm.Tracks.FirstOrDefault(t => t.Key == key) is not { } track) return;
        _selectedTrack = key;
        UpdateBadges();
        Overlay.ShowCapsCard(track, vm.IsRemoteSession, BadgeRect(Badges.TryGetBadgeElement(key)));
    }

    private void OnAudioListToggled()
    {
        if (_viewModel is not { } vm) return;
        _showAudioList = !_showAudioList;
        UpdateBadges();
        if (_showAudioList)
        {
            var audio = vm.Tracks.Where(t => t.Role == PlayerTrackRole.Audio).OrderBy(t => t.Index).ToList();
            Overlay.ShowAudioPanel(audio, BadgeRect(Badges.CollapsedAudioElement));
        }
        else
        {
            Overlay.HideTrackLayers();
        }
    }

    // Where a badge sits in the overlay's coordinates, which are the surface's (its island covers the
    // surface); an unknown badge anchors at the overlay's corner.
    private Rect BadgeRect(FrameworkElement? badge) =>
        badge is null
            ? new Rect(Overlay.ActualWidth, Overlay.ActualHeight, 0, 0)
            : badge.TransformToVisual(Surface).TransformBounds(new Rect(0, 0, badge.ActualWidth, badge.ActualHeight));

    // The video's picture size when its stream reports one, else the surface's.
    private PixelSize MediaSize()
    {
        var video = _viewModel?.Tracks.FirstOrDefault(t => t.Role == PlayerTrackRole.Video);
        var caps = video?.Caps ?? video?.SourceCaps;
        return caps is { Width: { } w, Height: { } h } && w > 0 && h > 0
            ? new PixelSize(w, h)
            : new PixelSize(Math.Max(1, Surface.ActualWidth), Math.Max(1, Surface.ActualHeight));
    }

    private void OnPlayPauseClicked(object sender, RoutedEventArgs e) => _viewModel?.TogglePlayPauseCommand.Execute(null);

    private void OnMuteClicked(object sender, RoutedEventArgs e) => _viewModel?.ToggleMuteCommand.Execute(null);

    private void OnFullscreenClicked(object sender, RoutedEventArgs e) => _viewModel?.ToggleFullscreenCommand.Execute(null);

    private void OnCreateLinkClicked(object sender, RoutedEventArgs e)
    {
        if (Entry is { } entry) CreateLinkRequested?.Invoke(entry);
    }
}
