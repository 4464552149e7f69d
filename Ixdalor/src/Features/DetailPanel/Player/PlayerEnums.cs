/*
 * Enums for the detail-panel player: connection, clock sync, load steps, playback and session
 * phases, tracks, transport and failure buttons.
 */
namespace Ixdalor.Features.DetailPanel.Player;

/// <summary>
/// The members are -1 and 1, so default(PlayDirection) is 0, which is neither Reverse nor Forward.
/// </summary>
public enum PlayDirection
{
    Reverse = -1,
    Forward = 1,
}

/// <summary>
/// Puts NotRequired in front of the three values of PlayerClockSyncStatus, so the two enums cannot
/// be cast into each other by number.
/// </summary>
public enum PlayerClockSyncPhase { NotRequired, Syncing, Synced, Failed }

public enum PlayerClockSyncStatus { Syncing, Synced, Failed }

public enum PlayerConnectionState { Connecting, Connected, Reconnecting, Disconnected }

/// <summary>
/// Has no None member, so the default value is AudioTrackDead.
/// </summary>
public enum PlayerDegradation
{
    AudioTrackDead,
    AvSyncDegraded,
    NoAdaptiveBitrate,
    TimestampsUnusable,
    JitterBufferInconsistent,
    LatencyBudgetUnapplied,
}

public enum PlayerFailureButton { None, Retry, Reconnect, ContactSupport }

public enum PlayerLinkPhase { Idle, Connecting, Connected, Reconnecting, Lost }

public enum PlayerLoadStage
{
    Inactive,
    Connecting,
    SyncingClock,
    Loading,
    Reconnecting,
    Disconnected,
    Buffering,
}

public enum PlayerLoadStep { Connection, Clock, Asset }

public enum PlayerLoadingState { Idle, Loading }

public enum PlayerMode { Empty, Local, Published }

public enum PlayerOpeningKind { None, Fresh, HotSwap, Recovery }

public enum PlayerPlaybackPhase
{
    Idle,
    Paused,
    Starting,
    Playing,
    Pausing,
    Seeking,
    Scrubbing,
    Ended,
    Ending,
}

public enum PlayerSessionPhase { Empty, Opening, Ready, Recovering, Failed, Degraded }

public enum PlayerTrackRole { Video, Audio }

public enum PlayerTrackState { Pending, Ready, Failed }

public enum PlayerTransport { Unknown, Direct, Relay }
