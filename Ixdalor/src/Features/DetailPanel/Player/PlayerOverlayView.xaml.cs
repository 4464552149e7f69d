/*
 * Drives the controls layered over a video player from a bound PlayerViewModel. Bind subscribes to
 * PropertyChanged and ApplyAll pushes every tracked value once; after that, OnViewModelChanged
 * refreshes only the part that matches each changed property name. The failure and codec overlays,
 * the track floaters, the annotation layers and fullscreen mode all raise InteractivityChanged
 * when what IsInteractive reads may have changed. In fullscreen a three-second DispatcherTimer
 * fades the floating controls out during playback, and pointer movement or play-state changes
 * bring them back. Buttons, keys and scrub gestures become view-model commands or calls, and picks
 * in the floaters surface as events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Features.Comments;
using Ixdalor.Features.Comments.Core;
using Windows.Foundation;

namespace Ixdalor.Features.DetailPanel.Player;

public sealed partial class PlayerOverlayView : UserControl
{
    /// <summary>
    /// Stays null until Bind runs. Every handler uses null-conditional access, so events that
    /// arrive before binding do nothing.
    /// </summary>
    private PlayerViewModel? _viewModel;
    /// <summary>
    /// Created on the first fullscreen entry and reused after that. It is stopped when fullscreen
    /// ends.
    /// </summary>
    private DispatcherTimer? _controlsIdleTimer;
    /// <summary>
    /// Both floaters are created on first show and then reused, so their event wiring runs once.
    /// ShowTrackFloater clears TrackLayer first, so at most one of them is shown at a time.
    /// </summary>
    private TrackCapsCard? _capsCard;
    private AudioTrackListPanel? _audioPanel;

    public PlayerOverlayView()
    {
        InitializeComponent();

        // Scrub gestures go straight to the view model. With no view model bound they are dropped.
        FsScrubBar.ScrubStarted += () => _viewModel?.StartScrubbing();
        FsScrubBar.ScrubDelta += f => _viewModel?.UpdateScrubbing(f);
        FsScrubBar.ScrubEnded += f => _viewModel?.FinishScrubbing(f);

        // The "sticky" reveal: once idle-hidden, moving the pointer anywhere
        // in the player brings the controls back and re-arms the timer.
        Root.PointerMoved += OnRootPointerMoved;

        // Lets the control take keyboard focus, which it needs to receive KeyDown;
        // UpdateFullscreen relies on this when it calls Focus.
        IsTabStop = true;
        KeyDown += OnOverlayKeyDown;
        CodecOverlay.NotifyRequested += () => _viewModel?.NotifyCodecSourceCommand.Execute(null);
    }

    private void OnOverlayKeyDown(object sender, KeyRoutedEventArgs e)
    {
        // The key is marked handled only when PlayerChords consumed it, so any other key keeps
        // routing upward.
        if (_viewModel is { } vm && PlayerChords.TryHandle(vm, e))
            e.Handled = true;
    }

    private void OnRootPointerMoved(object sender, PointerRoutedEventArgs e)
    {
        // Outside fullscreen the floating controls are collapsed, so pointer movement is ignored.
        if (_viewModel?.IsFullscreen == true)
            RestartIdleTimerIfPlaying();
    }

    /// <summary>
    /// The property raises no change notification of its own, so listeners reread it when
    /// InteractivityChanged fires.
    /// </summary>
    public bool IsInteractive =>
        FailureOverlay.Visibility == Visibility.Visible
        || CodecOverlay.Visibility == Visibility.Visible
        || TrackBackdrop.Visibility == Visibility.Visible
        || AnnotationDraw.Visibility == Visibility.Visible
        || _viewModel?.IsFullscreen == true;

    public void ApplyAnnotations(AnnotationEnvelope? envelope,
        AnnotationDraft? draft, PixelSize media)
    {
        // While a draft exists, the finished envelope is hidden by passing null, so the read-only
        // layer and the editing layer never show together.
        AnnotationOverlay.Show(draft is null ? envelope : null, media);
        AnnotationDraw.Attach(draft, media);
        // Raised because IsInteractive reads AnnotationDraw's visibility.
        InteractivityChanged?.Invoke();
    }

    /// <summary>
    /// Raised when the backdrop behind a floater is tapped. This view hides nothing itself; the
    /// handler decides, for example by calling HideTrackLayers.
    /// </summary>
    public event Action? TrackLayerDismissed;

    public event Action<PlayerTrackKey>? TrackMuteToggled;

    // Raised when a row in the audio panel is picked.
    public event Action<PlayerTrackKey>? AudioTrackPicked;

    public void ShowCapsCard(PlayerTrack track, bool isRemoteSession, Rect badgeRect)
    {
        if (_capsCard is null)
        {
            _capsCard = new TrackCapsCard();
            _capsCard.MuteToggled += id => TrackMuteToggled?.Invoke(id);
            // Taps inside the card are marked handled so they stop routing to ancestor handlers.
            _capsCard.Tapped += (_, e) => e.Handled = true;
        }
        _capsCard.Update(track, isRemoteSession);
        // 208 here and 176 for the audio panel are the fixed widths used both to measure and to
        // place the floater.
        ShowTrackFloater(_capsCard, 208, badgeRect);
    }

    public void ShowAudioPanel(IReadOnlyList<PlayerTrack> audioTracks, Rect badgeRect)
    {
        if (_audioPanel is null)
        {
            _audioPanel = new AudioTrackListPanel();
            _audioPanel.TrackSelected += id => AudioTrackPicked?.Invoke(id);
            _audioPanel.MuteToggled += id => TrackMuteToggled?.Invoke(id);
            _audioPanel.Tapped += (_, e) => e.Handled = true;
        }
        _audioPanel.Update(audioTracks);
        ShowTrackFloater(_audioPanel, 176, badgeRect);
    }

    public void HideTrackLayers()
    {
        // Only the layer's children are removed. The cached floaters survive and are refilled on
        // their next show.
        TrackLayer.Children.Clear();
        TrackBackdrop.Visibility = Visibility.Collapsed;
        InteractivityChanged?.Invoke();
    }

    // Plants the floater above the badge — anchored at its right edge,
    // clamped onto the player — with the dismiss scrim beneath it.
    private void ShowTrackFloater(FrameworkElement floater, double width, Rect badgeRect)
    {
        TrackLayer.Children.Clear();
        TrackLayer.Children.Add(floater);
        // Measuring at the fixed width with unbounded height gives the floater's natural height
        // before layout runs, which the placement below needs.
        floater.Measure(new Windows.Foundation.Size(width, double.PositiveInfinity));
        var height = floater.DesiredSize.Height;
        // Right-aligns the floater to the badge, then keeps it at least 8 px inside both edges.
        // Example: ActualWidth 800, width 208, badge right edge 700 gives left = min(max(492, 8),
        // max(584, 8)) = 492. A badge right edge of 100 gives max(-108, 8) = 8. A player narrower
        // than the width plus 16 pins the floater at 8.
        var left = Math.Min(Math.Max(badgeRect.Right - width, 8), Math.Max(ActualWidth - 8 - width, 8));
        // Puts the floater's bottom 6 px above the badge. If that would go higher than 8 px from
        // the top, it is clamped to 8 and may overlap the badge. Example: badge top 100 and height
        // 150 give -56, which becomes 8.
        var top = Math.Max(badgeRect.Top - 6 - height, 8);
        Canvas.SetLeft(floater, left);
        Canvas.SetTop(floater, top);
        TrackBackdrop.Visibility = Visibility.Visible;
        InteractivityChanged?.Invoke();
    }

    private void OnTrackBackdropTapped(object sender, TappedRoutedEventArgs e)
        => TrackLayerDismissed?.Invoke();

    public event Action? InteractivityChanged;

    public void Bind(PlayerViewModel viewModel)
    {
        // Rebinding the same instance is a no-op, which avoids a double subscription. Switching
        // instances detaches the old handler before the new one is attached.
        if (ReferenceEquals(_viewModel, viewModel)) return;
        if (_viewModel is not null) _viewModel.PropertyChanged -= OnViewModelChanged;
        _viewModel = viewModel;
        _viewModel.PropertyChanged += OnViewModelChanged;
        // PropertyChanged reports only later changes, so the current state must be pushed once
        // here.
        ApplyAll();
    }

    private void OnViewModelChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Property names not listed are ignored. HasFailure is the trigger, but UpdateFailure
        // reads Failure itself.
        switch (e.PropertyName)
        {
            case nameof(PlayerViewModel.ShowsScrim):
                Scrim.Visibility = _viewModel?.ShowsScrim == true ? Visibility.Visible : Visibility.Collapsed;
                break;
            case nameof(PlayerViewModel.IsConnectionDegraded):
                DegradedCaption.Visibility = _viewModel?.IsConnectionDegraded == true ? Visibility.Visible : Visibility.Collapsed;
                break;
            case nameof(PlayerViewModel.HasFailure):
                UpdateFailure();
                break;
            case nameof(PlayerViewModel.CodecSteps):
                UpdateCodecRequirements();
                break;
            case nameof(PlayerViewModel.IsFullscreen):
                UpdateFullscreen();
                break;
            case nameof(PlayerViewModel.IsPlaying):
                UpdateFullscreenGlyphs();
                // Any play-state change reveals the controls. Pausing leaves the timer stopped, so
                // the controls stay shown until playback resumes.
                RestartIdleTimerIfPlaying();
                break;
            case nameof(PlayerViewModel.PlaybackRateLabel):
                // The fallback text is used only when no view model is bound.
                FsRateLabel.Text = _viewModel?.PlaybackRateLabel ?? "1x";
                break;
            case nameof(PlayerViewModel.IsMuted):
            case nameof(PlayerViewModel.VolumeGlyph):
                UpdateFullscreenGlyphs();
                break;
            case nameof(PlayerViewModel.IsLooping):
                UpdateFullscreenGlyphs();
                break;
            case nameof(PlayerViewModel.TimecodeText):
                FsTimecode.Text = _viewModel?.TimecodeText ?? "00:00:00:00";
                break;
            case nameof(PlayerViewModel.Progress):
                FsScrubBar.Progress = _viewModel?.Progress ?? 0;
                break;
        }
    }

    private void ApplyAll()
    {
        var vm = _viewModel;
        if (vm is null) return;
        Scrim.Visibility = vm.ShowsScrim ? Visibility.Visible : Visibility.Collapsed;
        DegradedCaption.Visibility = vm.IsConnectionDegraded ? Visibility.Visible : Visibility.Collapsed;
        // Assigned by reference once per Bind, so later updates depend on the collection itself.
        DegradationCaptions.ItemsSource = vm.Degradations;
        UpdateFailure();
        UpdateCodecRequirements();
        UpdateFullscreen();
        UpdateFullscreenGlyphs();
        FsRateLabel.Text = vm.PlaybackRateLabel;
        FsTimecode.Text = vm.TimecodeText;
        FsScrubBar.Progress = vm.Progress;
    }

    private void UpdateFailure()
    {
        if (_viewModel?.Failure is { } failure)
        {
            FailureTitle.Text = failure.IsSuspend ? "Playback stopped"
                : "Playback failed";
            FailureReason.Text = failure.Reason;
            FailureDetail.Text = failure.Detail ?? string.Empty;
            FailureDetail.Visibility = failure.Detail is null ? Visibility.Collapsed
                : Visibility.Visible;
            // A suspend overrides the button kind. The "Retry" fallback also covers None, but in
            // that case the next statement hides the button.
            RetryButton.Content = failure.IsSuspend ? "Restore Player"
                : failure.Button switch
                {
                    PlayerFailureButton.Reconnect => "Reconnect",
                    PlayerFailureButton.ContactSupport => "Contact Support",
                    _ => "Retry"
                };
            RetryButton.Visibility = failure.IsSuspend
                || failure.Button != PlayerFailureButton.None
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            // The labels are formatted once into a list when the failure is shown.
            FailedTracks.ItemsSource = failure.FailedTracks.Select(FormatFailedTrack).ToList();
            FailureOverlay.Visibility = Visibility.Visible;
        }
        else
        {
            FailureOverlay.Visibility = Visibility.Collapsed;
        }
        // unconditional interactivity push — the overlay visibility itself
        // is the transition
        InteractivityChanged?.Invoke();
    }

    private void UpdateCodecRequirements()
    {
        global::CodecRequirements.V1.StepList? steps = _viewModel?.CodecSteps;
        if (steps is not null)
        {
            CodecOverlay.Update(steps);
            CodecOverlay.Visibility = Visibility.Visible;
        }
        else
        {
            CodecOverlay.Visibility = Visibility.Collapsed;
        }
        // same unconditional interactivity push as the failure overlay above
        InteractivityChanged?.Invoke();
    }

    // Name failed tracks by role, numbered only when more than one track
    // shares that role: "Audio 2", "Video".
    private string FormatFailedTrack(PlayerTrack track)
    {
        // Counts the tracks across the view model's Tracks that share the role. Example: two audio
        // tracks, and the one with Index 1 becomes "Audio 2". With no view model the count is 1,
        // so the label is unnumbered.
        var sameRole = _viewModel?.Tracks.Count(t => t.Role == track.Role) ?? 1;
        // Any role other than Video is labelled "Audio".
        var generic = track.Role == PlayerTrackRole.Video ? "Video" : "Audio";
        var label = sameRole > 1 ? $"{generic} {track.Index + 1}" : generic;
        return string.IsNullOrEmpty(track.FailureReason) ? label
            : $"{label}: {track.FailureReason}";
    }

    private void UpdateFullscreen()
    {
        var fullscreen = _viewModel?.IsFullscreen == true;
        FloatingControls.Visibility = fullscreen ? Visibility.Visible : Visibility.Collapsed;
        if (fullscreen)
        {
            // Reveals the controls and arms the timer for this fullscreen session.
            StartIdleTimer();
            // Claim focus so the overlay's key handler sees the keys.
            Focus(FocusState.Programmatic);
        }
        else _controlsIdleTimer?.Stop();
        InteractivityChanged?.Invoke();
    }

    private void UpdateFullscreenGlyphs()
    {
        var vm = _viewModel;
        if (vm is null) return;
        FsPlayPauseIcon.Glyph = vm.IsPlaying ? "\uE769" : "\uE768";
        // A volume at or below zero shows the same glyph as muted.
        FsMuteIcon.Glyph = vm.IsMuted || vm.Volume <= 0 ? "\uE74F" : "\uE767";
        FsLoopIcon.Foreground = vm.IsLooping ? Brush("IxdalorBlue300Brush") : Brush("IxdalorTextSecondaryBrush");
    }

    private void StartIdleTimer()
    {
        _controlsIdleTimer ??= CreateIdleTimer();
        SetFloatingControlsRevealed(true);
        RestartIdleTimerIfPlaying();
    }

    private DispatcherTimer CreateIdleTimer()
    {
        var timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(3) };
        timer.Tick += (_, _) =>
        {
            // One-shot: each tick stops the timer, and only RestartIdleTimerIfPlaying arms it
            // again.
            timer.Stop();
            // If playback is paused or a scrub is in progress at the tick, the controls stay
            // revealed until the next pointer move or play-state change re-arms the timer.
            if (_viewModel?.IsPlaying == true && _viewModel.IsScrubbing != true)
                SetFloatingControlsRevealed(false);
        };
        return timer;
    }

    // Reveal/hide as pure opacity — never Visibility. Hit testing gates off
    // with the fade: a faded button is not a clickable affordance.
    private void SetFloatingControlsRevealed(bool revealed)
    {
        FloatingControls.Opacity = revealed ? 1 : 0;
        FloatingControls.IsHitTestVisible = revealed;
    }

    private void RestartIdleTimerIfPlaying()
    {
        // Also guarantees _viewModel is non-null for the check below.
        if (_viewModel?.IsFullscreen != true) return;
        SetFloatingControlsRevealed(true);
        _controlsIdleTimer?.Stop();
        // Restarting from Stop resets the full three-second countdown on every reveal.
        if (_viewModel.IsPlaying) _controlsIdleTimer?.Start();
    }

    private void OnRetryClicked(object sender, RoutedEventArgs e)
    {
        var vm = _viewModel;
        // Clicks with no current failure are ignored.
        if (vm?.Failure is not { } failure) return;
        if (failure.IsSuspend)
        {
            // A suspend always maps to RetryCommand, whatever Button holds. Under None, the switch
            // below runs nothing.
            vm.RetryCommand.Execute(null);
            return;
        }
        switch (failure.Button)
        {
            case PlayerFailureButton.Reconnect:
                vm.ReconnectCommand.Execute(null);
                break;
            case PlayerFailureButton.ContactSupport:
                vm.ContactSupportCommand.Execute(null);
                break;
            case PlayerFailureButton.Retry:
                vm.RetryCommand.Execute(null);
                break;
        }
    }

    private void OnPlayPauseClicked(object sender, RoutedEventArgs e) =>
        _viewModel?.TogglePlayPauseCommand.Execute(null);
    private void OnRateClicked(object sender, RoutedEventArgs e) =>
        _viewModel?.CycleRateCommand.Execute(null);
    private void OnMuteClicked(object sender, RoutedEventArgs e) =>
        _viewModel?.ToggleMuteCommand.Execute(null);
    private void OnLoopClicked(object sender, RoutedEventArgs e) =>
        _viewModel?.ToggleLoopCommand.Execute(null);
    private void OnFullscreenClicked(object sender, RoutedEventArgs e) =>
        _viewModel?.ToggleFullscreenCommand.Execute(null);

    /// <summary>
    /// Looks the brush up in the application-wide resources on each call, by key.
    /// </summary>
    private static Brush Brush(string key) =>
        (Brush)Microsoft.UI.Xaml.Application.Current.Resources[key];
}
