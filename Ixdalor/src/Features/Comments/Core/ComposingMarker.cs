namespace Ixdalor.Features.Comments.Core;

/// <summary>
/// A time marker the author places over playback: a start position and an optional end.
/// One marker = one comment.
/// </summary>
public sealed class ComposingMarker
{
    /// <summary>Create a marker starting at <paramref name="startMilliseconds"/>; with
    /// <paramref name="tracksPlayback"/> the end follows playback.</summary>
    public ComposingMarker(int startMilliseconds, bool tracksPlayback = false)
    {
        // Negative positions are clamped to zero, and MoveStart and Extend clamp the same way, so
        // both ends stay non-negative.
        StartMilliseconds = Math.Max(startMilliseconds, 0);
        EndMilliseconds = null;
        TracksPlayback = tracksPlayback;
    }

    /// <summary>The start position, always non-negative.</summary>
    public int StartMilliseconds { get; private set; }

    /// <summary>
    /// Null while the marker is open; otherwise the non-negative end position, which may lie
    /// before <see cref="StartMilliseconds"/>.
    /// </summary>
    public int? EndMilliseconds { get; private set; }

    /// <summary>True while the end should track playback.</summary>
    public bool TracksPlayback { get; private set; }

    /// <summary>Set the end position, clamped to zero.</summary>
    public void Extend(int toMilliseconds) =>
        EndMilliseconds = Math.Max(toMilliseconds, 0);

    /// <summary>Move the start position, clamped to zero.</summary>
    public void MoveStart(int toMilliseconds) =>
        StartMilliseconds = Math.Max(toMilliseconds, 0);

    /// <summary>Make the end follow playback.</summary>
    public void EnablePlaybackTracking() => TracksPlayback = true;

    /// <summary>The earlier of start and end; the start while the marker is open.</summary>
    public int DisplayStartMilliseconds => Math.Min(StartMilliseconds, EndMilliseconds ?? StartMilliseconds);

    /// <summary>The later of start and end; the start while the marker is open.</summary>
    public int DisplayEndMilliseconds => Math.Max(StartMilliseconds, EndMilliseconds ?? StartMilliseconds);

    /// <summary>True when the marker spans a range: it has an end apart from its start.</summary>
    public bool IsRange => EndMilliseconds is { } end && end != StartMilliseconds;

    /// <summary>The start time submitted with the comment.</summary>
    public int SubmitStartTimeMs => DisplayStartMilliseconds;

    /// <summary>The end time submitted with the comment; null when open or when end equals start.</summary>
    public int? SubmitEndTimeMs => EndMilliseconds is { } e && e != StartMilliseconds
        ? Math.Max(StartMilliseconds, e)
        : null;
}
