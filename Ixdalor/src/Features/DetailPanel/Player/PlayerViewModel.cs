using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using Microsoft.Win32;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Core.Metrics;
using Ixdalor.Services;
using Ixdalor.Services.Player;

namespace Ixdalor.Features.DetailPanel.Player;

public sealed partial class PlayerViewModel : ObservableObject, IDisposable
{
    private const string LogCategory = nameof(PlayerViewModel);

    /// <summary>
    /// This is one tick per 60 Hz frame: 1000 / 60 ≈ 16.67 ms.
    /// </summary>
    private static readonly TimeSpan PollInterval = TimeSpan.FromMilliseconds(16.666666666666668);

    /// <summary>
    /// How long a reconnect waits for the publisher's fresh node id before re-dialing the known one.
    /// </summary>
    private static readonly TimeSpan FreshNodeIdWindow = TimeSpan.FromSeconds(15);

    /// <summary>Round-trip time above which a remote connection counts as degraded.</summary>
    public const int DegradedRttMs = 300;

    /// <summary>Above this a connection is bad but not dead: the viewer says so but does not get dragged
    /// to the dock.</summary>
    public const int ErrorRttMs = 9_999;

    private readonly DispatcherQueue _dispatcherQueue;
    private readonly HelperClient? _helper;
    private readonly Guid? _localAgentId;
    private IxdalorPlayer? _player;
    private DispatcherQueueTimer? _pumpTimer;
    private PlayerMachineSnapshot? _machine;
    private IReadOnlyList<PlayerTrackRow> _rows = Array.Empty<PlayerTrackRow>();
    private int _mutedAudioCount;
    private readonly HashSet<PlayerTrackKey> _mutedTracks = new();
    private readonly Dictionary<PlayerTrackKey, ulong> _readyFlows = new();
    private readonly Func<Guid, string?>? _nodeIdResolver;

    /// <summary>The channel the player is watching remotely, with the node id it dialed.</summary>
    private FolderEntry? _publishedEntry;
    private Guid? _publishedAgentId;
    private string? _publishedNodeId;

    private sealed record TrackCapsSet(PlayerTrackCaps? Merged, PlayerTrackCaps? Source, PlayerTrackCaps? Stream)
    {
        public static readonly TrackCapsSet Empty = new(null, null, null);
    }

    private readonly Dictionary<ulong, TrackCapsSet> _caps = new();

    public ObservableCollection<PlayerTrack> Tracks { get; } = new();
    public ObservableCollection<PlayerDegradationNotice> Degradations { get; } = new();

    private readonly Func<Guid, bool?>? _onlineResolver;
    private FolderEntry? _currentEntry;
    private uint _lastHandledRecoveryAttempt;
    private bool _suspended;

    /// <summary>A host step to show before the core has machine state (the surface isn't in yet).</summary>
    private bool _attaching;
    private string? _hostWaitLabel;

    private ulong _lastPositionNanos;
    private PlayerFailure? _hostFailure;
    private bool _systemMonitorsSubscribed;
    private bool _onScreen = true;
    private bool _playWhenOnScreen;
    private PlayerFailure? _awaitingFile;
    private CancellationTokenSource? _fileRecheckCts;
    private bool _shownSourceOffline;
    private CancellationTokenSource? _reconnectCts;
    private bool _disposed;

    public PlayerViewModel(
        HelperClient? helper,
        Guid? localAgentId,
        Func<Guid, string?>? nodeIdResolver = null,
        Func<Guid, bool?>? onlineResolver = null)
    {
        // The pump timer, the system-event handlers and the async continuations all post to this
        // queue, so a thread without one is refused here.
        _dispatcherQueue = DispatcherQueue.GetForCurrentThread()
            ?? throw new InvalidOperationException(
                $"{nameof(PlayerViewModel)} must be created on a DispatcherQueue thread.");
        _localAgentId = localAgentId;
        _nodeIdResolver = nodeIdResolver;
        _onlineResolver = onlineResolver;
        _helper = helper;
        TimecodeText = "00:00:00:00";
        LoadingLabel = string.Empty;
        PlaybackRate = 1.0;
        PlayDirection = PlayDirection.Forward;
        Volume = 1.0;
        IsLooping = UserPreferences.PlayerLooping;
        IsMuted = UserPreferences.PlayerMuted;
    }

    // ---------------------------------------------------- machine projection

    /// <summary>Seconds of <b>position</b> truth: the adopted frame time, held until another reference.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Progress))]
    public partial double PositionSeconds { get; private set; }

    /// <summary>Seconds of <b>length</b> truth: the clipped source window.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Progress), nameof(HasDuration))]
    public partial double DurationSeconds { get; private set; }

    /// <summary>An SMPTE-style timecode label, "00:00:00:10".</summary>
    [ObservableProperty]
    public partial string TimecodeText { get; private set; }

    /// <summary>Playback rate magnitude; the direction is <see cref="PlayDirection"/>.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(PlaybackRateLabel))]
    public partial double PlaybackRate { get; private set; }

    [ObservableProperty]
    public partial PlayDirection PlayDirection { get; private set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(VolumeGlyph))]
    public partial double Volume { get; private set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(VolumeGlyph))]
    public partial bool IsMuted { get; private set; }

    [ObservableProperty]
    public partial bool IsLooping { get; private set; }

    /// <summary>Whether the previous picture is held instead of the scrim while the next clip loads.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowsScrim))]
    public partial bool KeepLastFrame { get; private set; }

    /// <summary>Route from the core: Direct, Relay, or None (none while not published).</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TransportLabel))]
    public partial PlayerTransport Transport { get; private set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsConnectionDegraded))]
    public partial uint? RttMs { get; private set; }

    /// <summary>Whether a buffering or recovery line is showing now.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowsStatusStrip))]
    public partial PlayerLoadingState LoadingState { get; private set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowsStatusStrip))]
    public partial string LoadingLabel { get; private set; }

    [ObservableProperty]
    public partial bool IsFullscreen { get; private set; }

    // ---------------------------------------------------- value truth (pump-adopted facts)

    /// <summary>Intended play/pause while not terminal. Buffering does not clear this.</summary>
    public bool IsPlaying => _machine?.PlaybackWillResume ?? false;

    /// <summary>
    /// Whether play is wanted in spite of the lifecycle. <see cref="IsPlaying"/> goes false while
    /// buffering (the image is still, not paused), so code that ASKS for play must check this too.
    /// </summary>
    private bool IntendsPlay => _machine?.IntendsPlay ?? false;

    /// <summary>Whether the engine has caught up with the last asked-for play/pause. False while the
    /// engine's command still needs its arming round trip (a remote connection), and while buffering.</summary>
    private bool IntentReached => _machine?.IntentReached ?? true;

    /// <summary>Published (remote clone) rather than the host's local demo playback.</summary>
    public bool IsRemoteSession => _machine?.Mode == PlayerMode.Published;

    /// <summary>Whether playback is ready for the controls (local demo or projected Published mode).</summary>
    public bool IsReady => _machine?.Session is PlayerSessionPhase.Ready or PlayerSessionPhase.Degraded;

    /// <summary>The playhead is at the end of the source. One fact, as the core says.</summary>
    public bool Ended => _machine?.Playback == PlayerPlaybackPhase.Ended;

    /// <summary>The playhead is following a scrub (the player manages play/pause around it).</summary>
    public bool IsScrubbing => _machine?.Playback == PlayerPlaybackPhase.Scrubbing;

    /// <summary>Projected from the machine's link phase.</summary>
    public PlayerConnectionState ConnectionState => _machine?.Link switch
    {
        PlayerLinkPhase.Connecting => PlayerConnectionState.Connecting,
        PlayerLinkPhase.Reconnecting => PlayerConnectionState.Reconnecting,
        PlayerLinkPhase.Lost => PlayerConnectionState.Disconnected,
        _ => PlayerConnectionState.Connected,
    };

    /// <summary>Projected from the machine's clock-sync phase.</summary>
    public PlayerClockSyncStatus ClockSyncStatus => _machine?.ClockSync switch
    {
        PlayerClockSyncPhase.Syncing => PlayerClockSyncStatus.Syncing,
        PlayerClockSyncPhase.Failed => PlayerClockSyncStatus.Failed,
        _ => PlayerClockSyncStatus.Synced,
    };

    /// <summary>Projected order: a pending host step, then the machine's session failure, then
    /// awaiting-file. Builds a new array per read — bind once per render.</summary>
    public PlayerFailure? Failure
    {
        get
        {
            if (_hostFailure is { } host) return host;
            // While a reconnect is waiting for a node id, the machine's stale failure is hidden,
            // so the card shows the reconnecting step instead.
            if (_reconnectCts is null && _machine is { Session: PlayerSessionPhase.Failed } m) return SessionFailure(m);
            return _awaitingFile;
        }
    }

    private PlayerFailure SessionFailure(PlayerMachineSnapshot m)
    {
        // This has a side effect: it records whether the offline line was shown, which
        // RefreshSourceOfflineLine compares against later.
        var tracks = Tracks.Where(t => t.State == PlayerTrackState.Failed).ToList();
        _shownSourceOffline = m.SessionFailureAction == PlayerFailureAction.Reconnect && SourceIsOffline;
        return new PlayerFailure(
            string.IsNullOrEmpty(m.SessionFailureReason) ? "Playback failed." : m.SessionFailureReason,
            tracks)
        {
            Button = m.SessionFailureAction switch
            {
                PlayerFailureAction.Reconnect => PlayerFailureButton.Reconnect,
                PlayerFailureAction.ContactSupport => PlayerFailureButton.ContactSupport,
                _ => PlayerFailureButton.None,
            },
            Detail = _shownSourceOffline ? IxdalorPlayer.PeerOfflineSentence() : null,
        };
    }

    /// <summary>
    /// An unknown presence (null from the resolver) does not count as offline. Only an explicit
    /// false does.
    /// </summary>
    private bool SourceIsOffline =>
        IsRemoteSession && _publishedAgentId is { } agent && _onlineResolver?.Invoke(agent) == false;

    public double Progress =>
        DurationSeconds > 0 ? Math.Clamp(PositionSeconds / DurationSeconds, 0, 1) : 0;

    public bool HasDuration => DurationSeconds > 0;

    public bool HasFailure => Failure is not null;

    public bool ShowsScrim => !IsReady && !KeepLastFrame;

    /// <summary>
    /// Whether the bottom status strip shows: a line to read, tracks to mute, or — on a published
    /// clone — the engine-and-clock badge.
    /// </summary>
    public bool ShowsStatusStrip => LoadingState != PlayerLoadingState.Idle
        || LoadingLabel.Length > 0
        || Tracks.Count > 0
        || ShowsEngineIndicator;

    /// <summary>The engine/clock badge: a remote clone, whatever its clock-sync state.</summary>
    public bool ShowsEngineIndicator => IsRemoteSession;

    /// <summary>
    /// The clock badge: a published clone whose clock is not agreed yet. A local file's clock is
    /// trivially synced, so there is nothing to show until the agent's timebase is adopted.
    /// </summary>
    public bool ShowsClockSyncBadge =>
        IsRemoteSession && ClockSyncStatus != PlayerClockSyncStatus.Synced;

    /// <summary>A bad relay ping, not yet a disconnect: the viewer shows a warning but does not enter
    /// the recovery dock.</summary>
    public bool IsConnectionDegraded =>
        IsRemoteSession && ConnectionState == PlayerConnectionState.Connected
        && RttMs is > DegradedRttMs and <= ErrorRttMs;

    public string PlaybackRateLabel
    {
        get
        {
            // Whole rates print without a decimal and others with one, so 2.0 shows as "2x" and
            // 0.5 shows as "0.5x".
            var isWhole = Math.Abs(PlaybackRate - Math.Truncate(PlaybackRate)) < 0.0001;
            return (isWhole ? ((int)PlaybackRate).ToString(System.Globalization.CultureInfo.InvariantCulture)
                            : PlaybackRate.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture)) + "x";
        }
    }

    public string TransportLabel => Transport switch
    {
        PlayerTransport.Direct => "DIRECT",
        PlayerTransport.Relay => "RELAY",
        _ => string.Empty,
    };

    public string VolumeGlyph => IsMuted || Volume <= 0 ? "\uE74F" : "\uE767";

    public bool IsAttached => _player is not null;

    public async Task AttachSurfaceAsync(nint childHwnd)
    {
        // A second attach while one is in flight or done does nothing, so only one native player
        // is ever created.
        if (_player is not null || _attaching) return;
        _attaching = true;
        _hostWaitLabel = "Starting player…";
        ProjectLoadLabel();
        LoadingState = PlayerLoadingState.Loading;

        try
        {
            // Create on a worker so the native constructor does not block the UI thread.
            var player = await System.Threading.Tasks.Task
                .Run(() => new IxdalorPlayer(childHwnd, _dispatcherQueue))
                .ConfigureAwait(true);
            // After the await, the code resumes on the UI thread (ConfigureAwait(true)), so the
            // fields are set on the dispatcher.
            if (_disposed)
            {
                player.Dispose();
                return;
            }
            _player = player;
        }
        catch (Exception e)
        {
            IxdalorLog.Error(LogCategory, "Failed to create native player.", e, nameof(AttachSurfaceAsync));
            SetHostFailure($"Player init failed: {e.Message}");
            LoadingState = PlayerLoadingState.Idle;
            return;
        }
        finally
        {
            _attaching = false;
            _hostWaitLabel = null;
            ProjectLoadLabel();
        }

        LoadingState = PlayerLoadingState.Idle;
        // The saved loop and mute preferences are pushed to the new engine. Mute is a toggle, so
        // it is sent only when muted.
        _player.SetLooping(IsLooping);
        if (IsMuted) _player.ToggleMute();
        StartPump();
        SubscribeSystemMonitors();
    }

    /// <summary>
    /// Sleep and network changes invalidate the synced clock; a suspend during a remote session is
    /// remembered so the failure that follows can say the computer was asleep.
    /// </summary>
    private void SubscribeSystemMonitors()
    {
        if (_systemMonitorsSubscribed) return;
        // The flag keeps the handlers from being added twice, and lets Dispose remove them only
        // once.
        _systemMonitorsSubscribed = true;
        SystemEvents.PowerModeChanged += OnPowerModeChanged;
        System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged += OnNetworkAvailabilityChanged;
    }

    private void UnsubscribeSystemMonitors()
    {
        if (!_systemMonitorsSubscribed) return;
        _systemMonitorsSubscribed = false;
        SystemEvents.PowerModeChanged -= OnPowerModeChanged;
        System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged -= OnNetworkAvailabilityChanged;
    }

    private void OnPowerModeChanged(object? sender, PowerModeChangedEventArgs e)
    {
        if (e.Mode == PowerModes.Suspend)
        {
            // Power events arrive on a system thread, so state is touched only through the
            // dispatcher.
            _dispatcherQueue.TryEnqueue(() =>
            {
                // A suspend is remembered only during a remote session with an open clip. This is
                // what later chooses the sleep card.
                if (!IsRemoteSession || _currentEntry is null) return;
                _suspended = true;
            });
        }
        else if (e.Mode == PowerModes.Resume)
        {
            InvalidateClockOnDispatcher("system resume");
        }
    }

    private void OnNetworkAvailabilityChanged(object? sender, System.Net.NetworkInformation.NetworkAvailabilityEventArgs e)
    {
        if (e.IsAvailable)
            InvalidateClockOnDispatcher("network restore");
    }

    private void InvalidateClockOnDispatcher(string reason) =>
        _dispatcherQueue.TryEnqueue(() =>
        {
            IxdalorLog.Info(LogCategory, $"Invalidating NTP clock after {reason}.", nameof(InvalidateClockOnDispatcher));
            _player?.InvalidateClockSync();
        });

    private void StartPump()
    {
        // A dispatcher timer ticks on the UI thread, so Pump may touch bound properties directly.
        _pumpTimer = _dispatcherQueue.CreateTimer();
        _pumpTimer.Interval = PollInterval;
        _pumpTimer.IsRepeating = true;
        _pumpTimer.Tick += (_, _) => Pump();
        _pumpTimer.Start();
    }

    /// <summary>The page reached the screen: let the native surface show its picture.</summary>
    public void ExposeVideo() => _player?.Expose();

    /// <summary>The surface layer comes back blank whenever its content is gone — every geometry edit,
    /// every front/back switch. Paused, nothing re-renders it, so a paused viewer ends up showing
    /// whatever the window behind it draws. Rendering the current frame again puts the picture back.</summary>
    public void RefreshPausedFrame()
    {
        if (_player is null || IsPlaying || !IsReady) return;
        // Seeking to the last ready position makes the engine render that frame again without
        // starting playback.
        _player.SeekNanos(_lastPositionNanos);
    }

    /// <summary>Pause only if the reel was actually playing — the page tears its player down on both
    /// panel transitions and must not revive a clip the user had stopped.</summary>
    public void PauseIfPlaying()
    {
        if (IsPlaying) _player?.Pause();
    }

    /// <summary>
    /// The only thing that may start pictures. A viewer that is not really on the screen — a second
    /// window, or the invisible duplicate of the docked player — stays loaded but stays still.
    /// </summary>
    public void SetOnScreen(bool onScreen)
    {
        _onScreen = onScreen;
        if (!onScreen)
        {
            _playWhenOnScreen = false;
            // Pause is keyed on the intent rather than IsPlaying, so a clip that is buffering but
            // meant to play is stopped too.
            if (IntendsPlay) _player?.Pause();
        }
        else if (_playWhenOnScreen && _player is not null)
        {
            // The pending play is used once and then cleared.
            _playWhenOnScreen = false;
            _player.Play();
        }
    }

    private void PlayOnceOnScreen()
    {
        if (_onScreen) _player?.Play();
        else _playWhenOnScreen = true;
    }

    /// <summary>Resume a ready, on-screen clip that is not already playing or still arming its play.</summary>
    public void PlayIfPaused()
    {
        // A clip that is marked playing but has not yet reached that state is asked to play again.
        // A reached play is left alone.
        if (_player is null || (IsPlaying && IntentReached) || Ended || !IsReady || !_onScreen) return;
        _player.Play();
    }

    /// <summary>Play-from-start. <paramref name="forceFullReopen"/> is set by retries, reconnects and
    /// recovery to force a fresh session. <paramref name="fromRecovery"/> marks a reopen the core's
    /// recovery action drove itself, so it keeps that action's cycle going.</summary>
    public Task OpenAsync(
        FolderEntry entry,
        string nodeId,
        bool autoPlay = false,
        ulong startNanos = 0,
        bool forceFullReopen = false,
        bool fromRecovery = false)
    {
        if (_player is null) return Task.CompletedTask;

        // Opening the clip that is already open, with no failure, does not reload it. It only
        // starts playback when asked.
        if (IsAlreadyOpen(entry))
        {
            if (autoPlay && !IsPlaying) PlayOnceOnScreen();
            return Task.CompletedTask;
        }

        EndSetupWaitIfOtherClip(entry);
        _currentEntry = entry;
        // A recovery-driven reopen keeps the attempt counter, so the core's next attempt number is
        // still greater and gets handled.
        if (!fromRecovery) _lastHandledRecoveryAttempt = 0;
        _suspended = false;
        _lastPositionNanos = startNanos;
        // The last picture is held only when switching away from a clip that was playing and
        // ready. Otherwise the scrim shows.
        KeepLastFrame = IsPlaying && IsReady;
        _playWhenOnScreen = false;
        if (autoPlay) PlayOnceOnScreen();

        IxdalorLog.Info(LogCategory,
            $"OpenAsync: entry.AgentId={entry.AgentId?.ToString() ?? "<null>"} " +
            $"localAgentId={_localAgentId?.ToString() ?? "<null>"} nodeId={nodeId ?? "<null>"}",
            nameof(OpenAsync));

        // A pending reconnect is cancelled before the new open, so its later reopen cannot replace
        // this clip.
        CancelReconnect();
        ResetForNewAsset();
        // A recovery reopen keeps the awaiting-file failure and its re-check timer running.
        if (!fromRecovery) StopAwaitingFile();
        var sri = ClipSri(entry);
        // The file SRI prefers the scanner's source-file SRI and falls back to the clip identity.
        OpenFileSri = entry.SourceFileSri ?? sri;
        _publishedEntry = entry;
        _publishedAgentId = entry.AgentId;
        _publishedNodeId = nodeId;
        _player.Open(sri, entry.AgentId, nodeId, _localAgentId, forceFullReopen, startNanos);
        return Task.CompletedTask;
    }

    /// <summary>Re-attaching would reload the file from frame 0.</summary>
    private bool IsAlreadyOpen(FolderEntry entry) =>
        Failure is null
        && _currentEntry is { } current
        && current.AgentId == entry.AgentId
        && current.Path == entry.Path;

    /// <summary>The clip's identity: the full SRI when the scanner filled one in, else the URN of the
    /// agent and path, else the bare path.</summary>
    private static string ClipSri(FolderEntry entry) =>
        entry.Sri ?? (entry.AgentId is { } agent ? Sri.Urn(agent, entry.Path) : entry.Path);

    /// <summary>Clears the error, the failure, and every projected fact before a load.</summary>
    private void ResetForNewAsset()
    {
        _hostFailure = null;
        PositionSeconds = 0;
        DurationSeconds = 0;
        TimecodeText = "00:00:00:00";
        PlaybackRate = 1.0;
        PlayDirection = PlayDirection.Forward;
        _caps.Clear();
        _rows = Array.Empty<PlayerTrackRow>();
        Tracks.Clear();
        Degradations.Clear();
        LoadingState = PlayerLoadingState.Loading;
        // These are raised explicitly because the cleared host failure and tracks are backing
        // fields with no generated notification.
        OnPropertyChanged(nameof(Failure));
        OnPropertyChanged(nameof(HasFailure));
        OnPropertyChanged(nameof(ShowsStatusStrip));
    }

    private void Pump()
    {
        if (_player is null) return;

        try
        {
            PlayerMachineSnapshot? prev = null;
            // A null snapshot means the core has no machine surface. That case takes the branch
            // further down.
            var snapshot = _player.PollMachineSnapshot();

            if (snapshot is { } current)
            {
                // Track rows and degradations first, then the machine state itself.
                if (_player.ReadTrackRows(current.TrackCount) is { } rows)
                    _rows = rows;
                ApplyDegradations(_player.ReadDegradations(current.DegradationCount));
                ProjectTracks();
                ReapplyTrackMutes();

                // The previous snapshot is returned so that the edge reactions below can compare
                // phases.
                prev = ApplyMachineSnapshot(current);
            }

            // Necessity order: read the value facts implied by the machine's cursor, THEN apply
            // machine-edge reactions that may clear that cursor.
            if (snapshot is { } s)
            {
                // Value facts are applied first, so the position saved for reopens comes from this
                // snapshot before any reaction reopens the clip.
                ApplyValueFacts(s);
                ReactToMachineSnapshot(prev, s);
                TrackSetupFailure(prev, s);
                RefreshSourceOfflineLine(s);
            }
            else if (IxdalorPlayer.MachineSurfaceUnavailable && _hostFailure is null)
            {
                SetHostFailure("The player library is out of date. Rebuild ixdalor_player.dll from vallerex/ixdalor-win.");
                LoadingState = PlayerLoadingState.Idle;
            }

            foreach (var evt in _player.DrainEvents()) HandleEvent(evt);

            IxdalorPlayer.DrainMetrics();
            // Caps are fetched after events so that tracks that became Ready on this tick are
            // filled in.
            RepollMissingCaps();
        }
        catch (Exception e)
        {
            IxdalorLog.Error(LogCategory, "Player poll pump tick failed.", e, nameof(Pump));
        }
    }

    private void ApplyValueFacts(PlayerMachineSnapshot s)
    {
        if (Math.Abs(s.PositionSeconds - PositionSeconds) > double.Epsilon)
            PositionSeconds = s.PositionSeconds;

        // Only a ready session's position is kept for later reopens and repaints.
        if (IsReady)
            _lastPositionNanos = s.PositionNanos;

        // Length: clipped durations can differ from publisher metadata.
        if (s.HasDuration && Math.Abs(s.DurationSeconds - DurationSeconds) > double.Epsilon)
            DurationSeconds = s.DurationSeconds;

        if (Math.Abs(s.Volume - Volume) > 0.001) Volume = s.Volume;
        if (s.Muted != IsMuted) IsMuted = s.Muted;
        if (s.Looping != IsLooping) IsLooping = s.Looping;

        // The signed core rate splits into a magnitude and a direction.
        var rate = Math.Abs(s.PlaybackRate);
        // A zero rate, meaning paused, leaves the shown rate as it was, so the label does not read
        // "0x".
        if (rate > 0 && Math.Abs(rate - PlaybackRate) > 0.0001) PlaybackRate = rate;
        var direction = s.PlaybackRate < 0 ? PlayDirection.Reverse : PlayDirection.Forward;
        if (direction != PlayDirection) PlayDirection = direction;

        // Route and ping only mean something on a remote session.
        if (IsRemoteSession)
        {
            if (s.Transport != Transport) Transport = s.Transport;
            if (s.RttMs != RttMs) RttMs = s.RttMs;
        }

        var timecode = s.Timecode ?? FallbackTimecode(s);
        if (timecode != TimecodeText) TimecodeText = timecode;
    }

    private void ProjectLoadLabel()
    {
        // A host wait label, such as starting or reconnecting, takes priority over the machine's
        // load stage.
        var label = _hostWaitLabel ?? _machine?.LoadStage switch
        {
            PlayerLoadStage.Connecting => "Opening connection…",
            PlayerLoadStage.SyncingClock => "Syncing playback clock…",
            PlayerLoadStage.Loading => "Loading…",
            PlayerLoadStage.Reconnecting => "Reconnecting…",
            PlayerLoadStage.Disconnected => "Connection lost",
            PlayerLoadStage.Buffering => "Connection too slow — buffering",
            _ => string.Empty,
        };
        LoadingLabel = label;
    }

    private PlayerMachineSnapshot? ApplyMachineSnapshot(PlayerMachineSnapshot next)
    {
        var prev = _machine;
        _machine = next;

        if (prev?.PlaybackWillResume != next.PlaybackWillResume) OnPropertyChanged(nameof(IsPlaying));
        if (prev?.Mode != next.Mode)
        {
            OnPropertyChanged(nameof(IsRemoteSession));
            OnPropertyChanged(nameof(ShowsEngineIndicator));
            OnPropertyChanged(nameof(ShowsClockSyncBadge));
            OnPropertyChanged(nameof(IsConnectionDegraded));
            OnPropertyChanged(nameof(ShowsStatusStrip));
        }
        if (prev?.Link != next.Link)
        {
            OnPropertyChanged(nameof(ConnectionState));
            OnPropertyChanged(nameof(IsConnectionDegraded));
        }
        if (prev?.ClockSync != next.ClockSync)
        {
            OnPropertyChanged(nameof(ClockSyncStatus));
            OnPropertyChanged(nameof(ShowsClockSyncBadge));
        }
        // Failure also changes when only the failure kind changes while the session stays failed,
        // because its text and button come from the snapshot.
        if (prev?.SessionFailureKind != next.SessionFailureKind) OnPropertyChanged(nameof(Failure));
        if (prev?.LoadStage != next.LoadStage) ProjectLoadLabel();
        if (prev?.Playback != next.Playback)
        {
            OnPropertyChanged(nameof(Ended));
            OnPropertyChanged(nameof(IsScrubbing));
        }
        if (prev?.Session != next.Session)
        {
            OnPropertyChanged(nameof(IsReady));
            OnPropertyChanged(nameof(ShowsScrim));
            OnPropertyChanged(nameof(Failure));
            OnPropertyChanged(nameof(HasFailure));
        }
        else if (prev?.SessionFailureReason != next.SessionFailureReason)
        {
            OnPropertyChanged(nameof(Failure));
        }

        return prev;
    }

    /// <summary>
    /// Machine-edge reactions — only for edges the VALUE APPLY cannot see: failure intent, the Recovering
    /// reload cycle, and the file-watch verdict.
    /// </summary>
    private void ReactToMachineSnapshot(PlayerMachineSnapshot? prev, PlayerMachineSnapshot m)
    {
        if (m.Session == PlayerSessionPhase.Recovering)
        {
            // Each recovery attempt number is acted on once. The counter is reset to 0 whenever a
            // new session starts.
            if (m.RecoveryAttempt > _lastHandledRecoveryAttempt)
            {
                _lastHandledRecoveryAttempt = m.RecoveryAttempt;
                PerformRecoveryReload(m);
            }
            return;
        }

        // With no phase edge, the only reaction is to re-arm the file re-check, because a failed
        // re-check stays Failed.
        if (prev?.Session == m.Session)
        {
            // Stays failed, but the file verdict may have changed instead.
            RearmFileRecheck(m);
            return;
        }

        switch (m.Session)
        {
            case PlayerSessionPhase.Ready or PlayerSessionPhase.Degraded:
                if (m.Session == PlayerSessionPhase.Degraded)
                    IxdalorLog.Warn(LogCategory, $"Session degraded: {m.SessionFailureReason}", nameof(ReactToMachineSnapshot));
                // A healthy session clears the recovery counter, so a later recovery starts
                // counting from attempt one.
                _lastHandledRecoveryAttempt = 0;
                StopAwaitingFile();
                if (LoadingState == PlayerLoadingState.Loading) LoadingState = PlayerLoadingState.Idle;
                KeepLastFrame = false;
                break;

            case PlayerSessionPhase.Failed:
                KeepLastFrame = false;
                LoadingState = PlayerLoadingState.Idle;
                IxdalorLog.Warn(LogCategory,
                    $"Session failed ({m.SessionFailureKind}, {m.SessionFailureAction}): {m.SessionFailureDetail}",
                    nameof(ReactToMachineSnapshot));
                FollowFailureAction(m);
                break;
        }
    }

    /// <summary>
    /// The core decided this failure heals by reloading: dial the publisher's current node id when it
    /// has changed (its process restarts get fresh ones), else reload in place.
    /// </summary>
    private void PerformRecoveryReload(PlayerMachineSnapshot m)
    {
        var reason = m.SessionFailureReason ?? string.Empty;
        IxdalorLog.Info(LogCategory,
            $"Core-directed recovery reload, attempt {m.RecoveryAttempt}: {reason}",
            nameof(PerformRecoveryReload));

        _hostFailure = null;
        OnPropertyChanged(nameof(Failure));
        OnPropertyChanged(nameof(HasFailure));
        LoadingState = PlayerLoadingState.Loading;

        ReloadAtFreshNodeId();
    }

    private void ReloadAtFreshNodeId()
    {
        // A fresh node id is dialed only when it is non-empty and differs from the one in use.
        // Otherwise the session reloads in place.
        if (IsRemoteSession
            && _publishedEntry is { } entry
            && _publishedAgentId is { } agent
            && _nodeIdResolver?.Invoke(agent) is { Length: > 0 } fresh
            && fresh != _publishedNodeId)
        {
            IxdalorLog.Info(LogCategory, $"Reload: dialing fresh node id for agent {agent}.", nameof(ReloadAtFreshNodeId));
            _currentEntry = null;   // bypass IsAlreadyOpen: same clip, fresh session
            // The reopen keeps the last ready position, and fromRecovery keeps the recovery
            // counter and the awaiting-file state.
            OpenAsync(entry, fresh, false, _lastPositionNanos, forceFullReopen: true, fromRecovery: true);
        }
        else
        {
            _player?.Reload();
        }
    }

    private void ProjectTracks()
    {
        // Ordered by role, then by index.
        var projected = new List<PlayerTrack>(_rows.Count);
        foreach (var row in _rows.OrderBy(r => r.Role).ThenBy(r => r.Index))
        {
            var capsSet = _caps.TryGetValue(row.FlowId, out var entry) ? entry : TrackCapsSet.Empty;
            projected.Add(new PlayerTrack
            {
                FlowId = row.FlowId,
                Role = row.Role,
                Index = row.Index,
                State = row.State,
                FailureReason = row.State == PlayerTrackState.Failed ? row.FailureReason : null,
                Muted = row.Muted,
                Caps = capsSet.Merged,
                SourceCaps = capsSet.Source,
                StreamCaps = capsSet.Stream,
            });
        }

        // Rebuild when the count changes, else replace only the rows that differ.
        var changed = false;
        // A count change rebuilds the whole list. Rows are compared by value, so unchanged rows
        // are not replaced.
        if (projected.Count != Tracks.Count)
        {
            Tracks.Clear();
            foreach (var track in projected) Tracks.Add(track);
            changed = true;
        }
        else
        {
            for (var i = 0; i < projected.Count; i++)
            {
                if (Tracks[i] != projected[i])
                {
                    Tracks[i] = projected[i];
                    changed = true;
                }
            }
        }

        if (changed)
        {
            OnPropertyChanged(nameof(ShowsStatusStrip));
            // A failure lists its failed tracks, so a track change during a failure renews the
            // card.
            if (_machine?.Session == PlayerSessionPhase.Failed) OnPropertyChanged(nameof(Failure));
        }
    }

    private void ApplyDegradations(IReadOnlyList<(string Kind, string Message)> notices)
    {
        // Only the kinds are compared, so a change in message alone with the same kinds does not
        // refresh the list.
        if (notices.Count == Degradations.Count)
        {
            var unchanged = true;
            for (var i = 0; i < notices.Count; i++)
            {
                if (Degradations[i].Kind != PlayerDegradations.Parse(notices[i].Kind))
                {
                    unchanged = false;
                    break;
                }
            }
            if (unchanged) return;
        }

        Degradations.Clear();
        foreach (var (kind, message) in notices)
        {
            var parsed = PlayerDegradations.Parse(kind);
            if (parsed is null)
                IxdalorLog.Warn(LogCategory, $"Unmodelled degradation kind from the core: {kind}", nameof(ApplyDegradations));
            Degradations.Add(new PlayerDegradationNotice(parsed, message));
        }
    }

    private void HandleEvent(PlayerEvent e)
    {
        switch (e.Kind)
        {
            case PlayerEventKind.Error:
                IxdalorLog.Error(LogCategory, $"Player {e.Kind}: {e.Message}", null, nameof(HandleEvent));
                break;
            case PlayerEventKind.Warning:
                IxdalorLog.Warn(LogCategory, $"Player warning: {e.Message}", nameof(HandleEvent));
                RecordNotice("publisherWarning");
                break;
            case PlayerEventKind.AssetUnavailable:
                IxdalorLog.Error(LogCategory, $"Asset unavailable (session healthy): {e.Message}", null, nameof(HandleEvent));
                RecordNotice("assetUnavailable");
                break;
        }
    }

    /// <summary>Prefers the stream's caps, falling back to the source's.</summary>
    private PlayerTrackCaps? PullTrackCaps(ulong flowId)
    {
        if (_player is null) return null;
        // The variable named source holds the stream caps. Empty caps are returned only when
        // neither side has any fields.
        var source = _player.GetTrackCaps(flowId, stream: true);
        if (source is not null && !IsEmptyCaps(source)) return source;
        var decoded = _player.GetTrackCaps(flowId, stream: false);
        if (decoded is not null && !IsEmptyCaps(decoded)) return decoded;
        return source ?? decoded;
    }

    private PlayerTrackCaps? PullCaps(ulong flowId, bool stream)
    {
        if (_player is null) return null;
        var caps = _player.GetTrackCaps(flowId, stream);
        return caps is not null && !IsEmptyCaps(caps) ? caps : null;
    }

    /// <summary>Fetches caps for Ready tracks still missing them.</summary>
    private void RepollMissingCaps()
    {
        if (_player is null || _rows.Count == 0) return;
        var changed = false;
        foreach (var row in _rows)
        {
            if (row.State != PlayerTrackState.Ready) continue;
            var known = _caps.TryGetValue(row.FlowId, out var entry) ? entry : TrackCapsSet.Empty;
            var cur = known;
            // Each slot is fetched only until it holds caps, so tracks that are complete cost no
            // further calls on later ticks.
            if (cur.Merged is null || IsEmptyCaps(cur.Merged))
            {
                var m = PullTrackCaps(row.FlowId);
                if (m is not null && !IsEmptyCaps(m)) cur = cur with { Merged = m };
            }
            if (cur.Source is null)
            {
                var src = PullCaps(row.FlowId, stream: false);
                if (src is not null) cur = cur with { Source = src };
            }
            if (cur.Stream is null)
            {
                var stream = PullCaps(row.FlowId, stream: true);
                if (stream is not null) cur = cur with { Stream = stream };
            }
            if (cur != known)
            {
                _caps[row.FlowId] = cur;
                changed = true;
            }
        }
        // Caps are copied into rows only through ProjectTracks, so it runs again when any slot was
        // filled.
        if (changed) ProjectTracks();
    }

    private static bool IsEmptyCaps(PlayerTrackCaps c) =>
        c.Codec is null && c.Width is null && c.Height is null && c.SampleRate is null
        && c.Channels is null && c.FrameRateNumerator is null && c.BitRate is null
        && c.BitDepth is null && c.ChannelLayout is null;

    private static void RecordNotice(string kind) =>
        Metric.Counter("ixdalor.player.notice", 1, [new("kind", kind)]);

    private void SetHostFailure(string reason, bool isSuspend = false)
    {
        KeepLastFrame = false;
        _hostFailure = new PlayerFailure(reason, Array.Empty<PlayerTrack>()) { IsSuspend = isSuspend };
        OnPropertyChanged(nameof(Failure));
        OnPropertyChanged(nameof(HasFailure));
    }

    [RelayCommand]
    private void TogglePlayPause()
    {
        if (_player is null) return;
        if (Ended)
        {
            // At the end of a clip, play restarts from zero instead of resuming at the end.
            _player.SeekNanos(0);
            _player.Play();
            return;
        }
        if (IsPlaying) _player.Pause();
        else _player.Play();
    }

    public string? OpenFileSri { get; private set; }

    /// <summary>Seek to an absolute millisecond time, clamped to the duration when it is known.</summary>
    public void SeekToMilliseconds(int milliseconds)
    {
        if (_player is null) return;
        var seconds = Math.Max(0, milliseconds / 1000.0);
        if (DurationSeconds > 0) seconds = Math.Min(seconds, DurationSeconds);
        // Negative input is clamped to 0 first, because casting a negative double to ulong is not
        // meaningful.
        _player.SeekNanos((ulong)(seconds * 1_000_000_000L));
    }

    [RelayCommand]
    private void Seek(double fraction)
    {
        if (_player is null || DurationSeconds <= 0) return;
        // With an unknown duration there is nothing to scale by, so the Seek command does nothing.
        var seconds = Math.Clamp(fraction, 0, 1) * DurationSeconds;
        _player.SeekNanos((ulong)(seconds * 1_000_000_000L));
    }

    [RelayCommand]
    private void StepSeconds(double seconds)
    {
        if (_player is null) return;
        var target = PositionSeconds + seconds;
        var clamped = Math.Max(0, target);
        var final = DurationSeconds > 0 ? Math.Min(clamped, DurationSeconds) : clamped;
        _player.SeekNanos((ulong)(final * 1_000_000_000L));
    }

    [RelayCommand]
    private void StepFrames(int count)
    {
        _player?.StepFrames(count);
    }

    public void StartScrubbing() => _player?.StartScrubbing();
    public void UpdateScrubbing(double fraction) => _player?.UpdateScrubbing(fraction);
    public void FinishScrubbing(double fraction) => _player?.FinishScrubbing(fraction);

    [RelayCommand]
    private void CycleRate() => _player?.CyclePlaybackRate();

    [RelayCommand]
    private void SetRateDirection(PlayDirection direction) => _player?.SetRateDirection(direction);

    [RelayCommand]
    private void ToggleLoop()
    {
        var next = !IsLooping;
        UserPreferences.PlayerLooping = next;
        _player?.SetLooping(next);
    }

    // Direct transport entry points for the player's keyboard router.
    public void KeyTogglePlayPause() => TogglePlayPause();
    public void KeyShuttleForward() => SetRateDirection(PlayDirection.Forward);
    public void KeyToggleLoop() => ToggleLoop();
    public void KeyToggleFullscreen() => ToggleFullscreen();

    public void KeyExitFullscreen()
    {
        if (IsFullscreen) ToggleFullscreen();
    }

    public void KeyStepFrames(int count) => _player?.StepFrames(count);
    public void KeySeekSeconds(double seconds) => StepSeconds(seconds);
    public void KeyReload() => Reload();

    [RelayCommand]
    private void ToggleMute()
    {
        // IsMuted follows the machine snapshot; the intended state is remembered for the next start.
        _player?.ToggleMute();
        // The preference is the inverse of the old value, because IsMuted only updates on the next
        // snapshot.
        UserPreferences.PlayerMuted = !IsMuted;
    }

    [RelayCommand]
    private void SetVolume(double value)
    {
        _player?.SetVolume(Math.Clamp(value, 0, 1));
    }

    /// <summary>
    /// The per-track mute button: toggles the track's mute and sends it to the core. The audio track
    /// count is remembered so the mute is only re-sent while the track set is unchanged.
    /// </summary>
    public void ToggleTrackMute(PlayerTrackKey key)
    {
        // Remove returns false when the key was not muted, which makes this a toggle: 2 muted,
        // then clicked, gives unmuted.
        var muting = !_mutedTracks.Remove(key);
        if (muting) _mutedTracks.Add(key);

        _mutedAudioCount = Tracks.Count(t => t.Role == PlayerTrackRole.Audio);
        var target = Tracks.FirstOrDefault(t => t.Key == key);
        // A track with flow id 0 has no live flow yet. Its mute is remembered and sent by
        // ReapplyTrackMutes once it is ready.
        if (target is { FlowId: not 0 })
            _player?.SetTrackMute(target.FlowId, muting);
    }

    /// <summary>Re-sends a muted audio track's mute when it becomes ready on a new flow, as long as the
    /// audio track count matches the one seen when it was muted.</summary>
    private void ReapplyTrackMutes()
    {
        var audioCount = Tracks.Count(t => t.Role == PlayerTrackRole.Audio);
        foreach (var track in Tracks)
        {
            if (track.State != PlayerTrackState.Ready || track.FlowId == 0) continue;
            // Each key is handled once per flow, so a mute is re-sent only when a track comes up
            // on a new flow id.
            if (_readyFlows.TryGetValue(track.Key, out var alreadyReady) && alreadyReady == track.FlowId)
                continue;
            _readyFlows[track.Key] = track.FlowId;
            if (track.Role == PlayerTrackRole.Audio
                && _mutedTracks.Contains(track.Key)
                && audioCount == _mutedAudioCount)
            {
                _player?.SetTrackMute(track.FlowId, true);
            }
        }
    }

    [RelayCommand]
    private void Reload()
    {
        _player?.Reload();
    }

    [RelayCommand]
    private void Retry()
    {
        _suspended = false;
        _lastHandledRecoveryAttempt = 0;
        _hostFailure = null;
        OnPropertyChanged(nameof(Failure));
        OnPropertyChanged(nameof(HasFailure));
        LoadingState = PlayerLoadingState.Loading;

        // A remote clip reopens at the publisher's current node id; anything else retries in place.
        if (IsRemoteSession && _publishedEntry is { } entry && _publishedAgentId is { } agent)
        {
            // When the resolver has nothing, the known node id is used again.
            var nodeId = _nodeIdResolver?.Invoke(agent) ?? _publishedNodeId;
            // Clearing the current entry stops OpenAsync from treating this as the clip that is
            // already open.
            _currentEntry = null;
            OpenAsync(entry, nodeId!, autoPlay: false, _lastPositionNanos, forceFullReopen: true);
        }
        else
        {
            _player?.Retry();
        }
    }

    [RelayCommand]
    private void ToggleFullscreen()
    {
        IsFullscreen = !IsFullscreen;
        FullscreenChanged?.Invoke(IsFullscreen);
    }

    /// <summary>Fired when fullscreen is toggled — the page owns the chrome, so it swaps its sizing.</summary>
    public event Action<bool>? FullscreenChanged;

    /// <summary>
    /// Timecode when the core gives none: frame-based when the frame rate is known (clamped to
    /// 10–240 fps), else hours, minutes, seconds and hundredths.
    /// </summary>
    private string FallbackTimecode(PlayerMachineSnapshot s)
    {
        if (s.FrameRate is { } fps && fps > 0)
        {
            // The rate is rounded to a whole frame count per second after clamping, so 29.97 fps
            // counts 30 frames per second: frame 1805 gives 00:01:00:05.
            var div = Math.Max((long)Math.Round(Math.Clamp(fps, 10, 240)), 1);
            var total = (long)s.FrameNumber;
            var frames = total / div;
            var f = total % div;
            var ss = frames % 60;
            var mm = frames / 60 % 60;
            var hh = frames / 3600;
            return $"{hh:D2}:{mm:D2}:{ss:D2}:{f:D2}";
        }

        var whole = (int)s.PositionSeconds;
        var centiseconds = (int)Math.Floor((s.PositionSeconds - Math.Floor(s.PositionSeconds)) * 100);
        // Without a frame rate, the last field is hundredths after a dot: 3725.5 s gives
        // 01:02:05.50.
        return $"{whole / 3600:D2}:{whole % 3600 / 60:D2}:{whole % 60:D2}.{Math.Clamp(centiseconds, 0, 99):D2}";
    }

    public void Dispose()
    {
        // Timers and handlers are stopped before the player is disposed, so no tick or callback
        // reaches a disposed engine.
        _disposed = true;
        UnsubscribeSystemMonitors();
        CancelSetupReopen();
        CancelFileRecheck();
        CancelReconnect();
        _pumpTimer?.Stop();
        _pumpTimer = null;
        _player?.Dispose();
        _player = null;
        _machine = null;
    }

    /// <summary>Raised by Contact support with the support message for the failed session.</summary>
    public event Action<string>? ContactSupportRequested;

    // ------------------------------------------------ failure intent: reconnect / file re-check

    /// <summary>
    /// Reconnect: the publisher's node id changes on every process restart, so wait up to
    /// <see cref="FreshNodeIdWindow"/> for a newer one, showing the reconnecting step meanwhile, then
    /// reopen with it — or with the id already known when none came.
    /// </summary>
    [RelayCommand]
    private async Task ReconnectAsync()
    {
        if (!IsRemoteSession || _publishedEntry is not { } entry || _publishedAgentId is not { } agentId
            || _nodeIdResolver is null)
        {
            Retry();
            return;
        }

        CancelReconnect();
        var cts = new CancellationTokenSource();
        _reconnectCts = cts;
        _suspended = false;
        _lastHandledRecoveryAttempt = 0;
        _hostFailure = null;
        // The reconnect CTS is set before Failure is raised, so the failure card hides and shows
        // the reconnecting label.
        OnPropertyChanged(nameof(Failure));
        OnPropertyChanged(nameof(HasFailure));
        LoadingState = PlayerLoadingState.Loading;
        _hostWaitLabel = "Reconnecting…";
        ProjectLoadLabel();

        var stale = _publishedNodeId;
        string? fresh = null;
        try
        {
            var deadline = DateTimeOffset.UtcNow + FreshNodeIdWindow;
            while (true)
            {
                var candidate = _nodeIdResolver(agentId);
                // An id counts as fresh only if it is non-empty and differs from the one that
                // failed. The resolver is polled every 250 ms for up to 15 s, about 60 tries.
                if (!string.IsNullOrEmpty(candidate) && candidate != stale)
                {
                    fresh = candidate;
                    break;
                }
                if (DateTimeOffset.UtcNow >= deadline) break;
                await Task.Delay(TimeSpan.FromMilliseconds(250), cts.Token).ConfigureAwait(true);
            }
        }
        catch (OperationCanceledException)
        {
            // A cancelled reconnect ends without reopening. The cancel comes from a newer
            // reconnect, a new open or Dispose.
            return;
        }

        // This clears the wait label and raises Failure before the reopen below.
        CancelReconnect();
        if (fresh is null)
            IxdalorLog.Info(LogCategory, $"Reconnect: no fresh node id within {FreshNodeIdWindow.TotalSeconds}s (agent={agentId}); re-dialing the known id.", nameof(ReconnectAsync));
        else
            IxdalorLog.Info(LogCategory, $"Reconnect: dialing fresh node id (agent={agentId}).", nameof(ReconnectAsync));
        _currentEntry = null;
        OpenAsync(entry, fresh ?? stale!, autoPlay: false, _lastPositionNanos, forceFullReopen: true);
    }

    private void CancelReconnect()
    {
        var cts = _reconnectCts;
        if (cts is null) return;
        _reconnectCts = null;
        cts.Cancel();
        cts.Dispose();
        _hostWaitLabel = null;
        ProjectLoadLabel();
        OnPropertyChanged(nameof(Failure));
        OnPropertyChanged(nameof(HasFailure));
    }

    /// <summary>
    /// A failure that waits on a missing file heals only when the file returns, and no event retells
    /// that — so the machine's own re-check delay drives a quiet reopen. A reconnect failure after the
    /// computer slept shows the sleep card instead.
    /// </summary>
    private void FollowFailureAction(PlayerMachineSnapshot m)
    {
        if (m.SessionFailureAction == PlayerFailureAction.AwaitFile
            && m.SessionRecheckAfter is { } after)
        {
            // The failure is kept as a snapshot of its own, so it keeps showing between re-check
            // reopens.
            _awaitingFile = SessionFailure(m);
            ScheduleFileRecheck(after);
        }
        else
        {
            StopAwaitingFile();
            // The sleep card replaces the reconnect failure only when a suspend was recorded
            // during this session.
            if (m.SessionFailureAction == PlayerFailureAction.Reconnect && _suspended)
                SetHostFailure("Playback stopped while your computer was asleep. Restore to reopen it.", isSuspend: true);
        }
    }

    /// <summary>
    /// A re-check that lands while the file is still gone fails again without a new session edge, so
    /// the timer is re-armed here.
    /// </summary>
    private void RearmFileRecheck(PlayerMachineSnapshot m)
    {
        // The timer is re-armed only when none is pending and the machine still reports a timed
        // await-file failure.
        if (_awaitingFile is null || _fileRecheckCts is not null
            || m.Session != PlayerSessionPhase.Failed
            || m.SessionFailureAction != PlayerFailureAction.AwaitFile
            || m.SessionRecheckAfter is not { } after) return;
        ScheduleFileRecheck(after);
    }

    /// <summary>
    /// While a reconnect failure shows, keep its source-offline line in step with the publisher's
    /// presence.
    /// </summary>
    private void RefreshSourceOfflineLine(PlayerMachineSnapshot m)
    {
        if (_hostFailure is not null || m.Session != PlayerSessionPhase.Failed
            || m.SessionFailureAction != PlayerFailureAction.Reconnect)
            return;

        if (SourceIsOffline != _shownSourceOffline)
        {
            // Flipping the flag raises Failure, and the rebuilt failure then sets it again from
            // the current presence.
            _shownSourceOffline = !_shownSourceOffline;
            OnPropertyChanged(nameof(Failure));
        }
    }

    private void ScheduleFileRecheck(TimeSpan after)
    {
        CancelFileRecheck();
        var cts = new CancellationTokenSource();
        _fileRecheckCts = cts;
        _ = RecheckFileAfterAsync(after, cts.Token);
    }

    private async Task RecheckFileAfterAsync(TimeSpan delay, CancellationToken token)
    {
        try { await Task.Delay(delay, token).ConfigureAwait(true); }
        catch (OperationCanceledException) { return; }
        if (token.IsCancellationRequested) return;

        // The finished token source is disposed, so RearmFileRecheck can schedule the next
        // re-check.
        CancelFileRecheck();
        if (_awaitingFile is not null)
        {
            IxdalorLog.Info(LogCategory, "Rechecking an unavailable file.", nameof(RecheckFileAfterAsync));
            ReloadAtFreshNodeId();
        }
    }

    private void StopAwaitingFile()
    {
        CancelFileRecheck();
        if (_awaitingFile is null) return;
        _awaitingFile = null;
        OnPropertyChanged(nameof(Failure));
        OnPropertyChanged(nameof(HasFailure));
    }

    private void CancelFileRecheck()
    {
        _fileRecheckCts?.Cancel();
        _fileRecheckCts?.Dispose();
        _fileRecheckCts = null;
    }

    [RelayCommand]
    private void ContactSupport()
    {
        // Support is only offered for a failed session. The message comes from the current
        // snapshot's failure fields.
        if (_machine is not { Session: PlayerSessionPhase.Failed } m) return;
        var clip = _currentEntry?.Name;
        var system = $"Ixdalor {AppVersionGate.Current} ({BuildConfig.Env}), {Environment.OSVersion.VersionString}";
        if (IxdalorPlayer.SupportMessage(m.SessionFailureKind, m.SessionFailureReason, m.SessionFailureDetail, clip, system) is { } body)
            ContactSupportRequested?.Invoke(body);
    }
}
