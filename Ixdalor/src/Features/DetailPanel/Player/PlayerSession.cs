using Ixdalor.Services;
using System.Collections.Concurrent;

namespace Ixdalor.Features.DetailPanel.Player;

/// <summary>
/// Identifies a track by role plus index, so an audio and a video track may share an index without
/// colliding.
/// </summary>
public readonly record struct PlayerTrackKey(PlayerTrackRole Role, int Index);

public sealed record PlayerTrack
{
    public required ulong FlowId { get; init; }

    public required PlayerTrackRole Role { get; init; }

    /// <summary>
    /// Derived on every read from Role and Index, so a "with" copy that changes either also changes
    /// the key.
    /// </summary>
    public PlayerTrackKey Key => new(Role, Index);

    /// <summary>
    /// Zero-based: Label adds one, so Index 0 of a video track shows as "V1".
    /// </summary>
    public required int Index { get; init; }

    public required PlayerTrackState State { get; init; }

    /// <summary>
    /// Free text shown as given; null means no reason was supplied, not that the track is healthy.
    /// </summary>
    public string? FailureReason { get; init; }

    public bool Muted { get; init; }

    /// <summary>The stream as the receiver actually ended up with it: what the receive side learns from incoming packets' parameter sets, with the <see cref="StreamCaps"/> inventory as a fallback.</summary>
    public PlayerTrackCaps? Caps { get; init; }

    /// <summary>The track's codec and shape as the decoder reads them from the media file - independent of any receiving RTP flow, so it is what a <see cref="PlayerTrackState.Failed"/> track still shows.</summary>
    public PlayerTrackCaps? SourceCaps { get; init; }

    /// <summary>The downstream stream inventory's <c>StreamCap</c> for this track - the outcome class is the student's own sending capability, known before an RTP flow carries a packet (BUILD.md:247).</summary>
    public PlayerTrackCaps? StreamCaps { get; init; }

    /// <summary>
    /// Any role other than Video is labelled "A", so a second audio track at Index 1 reads "A2".
    /// </summary>
    public string Label => (Role == PlayerTrackRole.Video ? "V" : "A") + (Index + 1);
}

/// <remarks>Every value is sender-owned and only displayed: read from SPS/PPS, a sent frame or an RTP payload description. The decoder reads the source file independently (BUILD.md:931-940).</remarks>
public sealed record PlayerTrackCaps
{
    /// <summary>The sender's codec name: a Sony <c>corecast.mediacodec</c> value (<c>Avc</c>, <c>Jpeg2000</c>, <c>Pcm</c>, <c>Mpeg12:I</c>, ...) or a MIME subtype (<c>H264</c>, <c>L16</c>, ...).</summary>
    public string? Codec { get; init; }

    /// <summary>
    /// Null when the sender reported no value; the panel shows nothing rather than zero.
    /// </summary>
    public int? Width { get; init; }

    public int? Height { get; init; }

    /// <summary>
    /// Kept as a fraction so rates like 30000/1001 (about 29.97) are not rounded; either part may
    /// be null on its own.
    /// </summary>
    public int? FrameRateNumerator { get; init; }

    public int? FrameRateDenominator { get; init; }

    /// <summary>Audio sample rate, hertz.</summary>
    public int? SampleRate { get; init; }

    /// <summary>Audio channel count.</summary>
    public int? Channels { get; init; }

    /// <summary>The stream's own wording (<c>7.1</c>, <c>SMPTE</c>) - independent of <see cref="Channels"/>, which is DataStream's MultiChannelStream.channel_count, i.e. the channels sent per group.</summary>
    public string? ChannelLayout { get; init; }

    /// <summary>Audio sample / coded bit depth.</summary>
    public int? BitDepth { get; init; }

    /// <summary>Compressed bitrate, bits per second.</summary>
    public long? BitRate { get; init; }
}
