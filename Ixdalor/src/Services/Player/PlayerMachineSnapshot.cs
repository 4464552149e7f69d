using System;
using System.Collections.Generic;
using Ixdalor.Features.DetailPanel.Player;

namespace Ixdalor.Services.Player;

/// <summary>
/// One immutable readout of the player machine — the whole
/// playback-things the Player window directs in one look.
///
/// Nothing here holds a reference to the machine, its
/// transport, or any of its state: it's plain values, copied out.
/// </summary>
public readonly record struct PlayerMachineSnapshot(
    ulong Seq,
    PlayerMode Mode,
    PlayerSessionPhase Session,
    PlayerOpeningKind OpeningKind,
    uint RecoveryAttempt,
    PlayerPlaybackPhase Playback,
    bool PlaybackWillResume,
    PlayerLinkPhase Link,
    PlayerClockSyncPhase ClockSync,
    uint TrackCount,
    uint DegradationCount,
    string? SessionFailureReason,
    string? SessionFailureDetail,
    PlayerSessionFailureKind SessionFailureKind,
    PlayerFailureAction SessionFailureAction,
    TimeSpan? SessionRecheckAfter,
    ulong PositionNanos,
    ulong DurationNanos,
    bool HasDuration,
    ulong FrameNumber,
    int FramerateNumer,
    int FramerateDenom,
    double PlaybackRate,
    double Volume,
    bool Muted,
    bool Looping,
    PlayerTransport Transport,
    uint? RttMs,
    uint OutputDevice,
    string Timecode,
    PlayerLoadStage LoadStage,
    IReadOnlyList<PlayerLoadStep> LoadSteps,
    int? LoadCurrentStep,
    bool IntendsPlay,
    bool IntentReached)
{
    /// <summary>
    /// Seconds, derived from <see cref="PositionNanos"/>.
    /// </summary>
    public double PositionSeconds => PositionNanos / 1_000_000_000.0;

    /// <summary>
    /// Seconds, derived — see <see cref="PositionSeconds"/>.
    /// </summary>
    public double DurationSeconds => DurationNanos / 1_000_000_000.0;

    /// <summary>
    /// The native frame rate as numerator over denominator; `null` when
    /// either part is `&lt;= 0`.
    /// </summary>
    public double? FrameRate =>
        (FramerateDenom > 0 && FramerateNumer > 0) ? (double)FramerateNumer / FramerateDenom : null;
}
