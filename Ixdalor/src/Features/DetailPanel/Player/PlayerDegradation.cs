namespace Ixdalor.Features.DetailPanel.Player;

/// <summary>One notice line: the overlay text <c>source_degraded</c>'s kind string maps to (BUILD.md:2065).</summary>
public sealed record PlayerDegradationNotice(PlayerDegradation? Kind, string Text)
{
    /// <summary>Notices are the same notice when their kinds match, whatever their text.</summary>
    public bool Equals(PlayerDegradationNotice? other) => other is not null && other.Kind == Kind;

    /// <summary>
    /// Must hash only Kind to agree with Equals, so a set or Distinct keeps one notice per kind
    /// whatever its text.
    /// </summary>
    public override int GetHashCode() => Kind.GetHashCode();
}

/// <summary>The <c>source_degraded</c> panel's fixed kinds - extensible, anchored here and quoted by BUILD.md:2065, 2078 and 2086.</summary>
public static class PlayerDegradations
{
    /// <summary>The kind string's enum, or null for a kind a newer receiver sends that this panel predates - unlisted kinds still show their own text.</summary>
    public static PlayerDegradation? Parse(string kind) => kind switch
    {
        "audio_track_dead" => PlayerDegradation.AudioTrackDead,
        "av_sync_degraded" => PlayerDegradation.AvSyncDegraded,
        "no_adaptive_bitrate" => PlayerDegradation.NoAdaptiveBitrate,
        "timestamps_unusable" => PlayerDegradation.TimestampsUnusable,
        "jitter_buffer_inconsistent" => PlayerDegradation.JitterBufferInconsistent,
        "latency_budget_unapplied" => PlayerDegradation.LatencyBudgetUnapplied,
        _ => null,
    };

    /// <summary>
    /// Takes the nullable result of Parse; a null or unmatched kind gets the generic fallback
    /// sentence, so a notice line always has text.
    /// </summary>
    public static string Text(PlayerDegradation? kind) => kind switch
    {
        PlayerDegradation.AudioTrackDead => "Audio stopped after the output device changed. Reopen the clip to restore it.",
        PlayerDegradation.AvSyncDegraded => "Audio and video may drift out of sync on this stream.",
        PlayerDegradation.NoAdaptiveBitrate => "The stream can't adapt its quality, so playback may stutter if the connection worsens.",
        PlayerDegradation.TimestampsUnusable => "This stream's timestamps are unusable, so seeking and timecode are unreliable.",
        PlayerDegradation.JitterBufferInconsistent => "Tracks are buffered inconsistently on this stream, so they may drift apart.",
        PlayerDegradation.LatencyBudgetUnapplied => "No latency measurement arrived, so playback may stutter on this stream.",
        _ => "Playback is degraded for the rest of this session.",
    };
}
