namespace Ixdalor.Features.Comments.Core;

/// <summary>The one timecode label used by the pin and the comment list, so they cannot
/// diverge.</summary>
public static class CommentTimecode
{
    /// <summary>hh:mm:ss, millisecond input truncated to whole seconds; negative input
    /// reads as zero.</summary>
    public static string Label(int milliseconds)
    {
        // Integer division truncates: 61999 ms gives 61 s, shown as 00:01:01.
        var totalSeconds = Math.Max(0, milliseconds) / 1000;
        // Hours are not wrapped at 24; 90000 s reads 25:00:00.
        var hours = totalSeconds / 3600;
        var minutes = (totalSeconds % 3600) / 60;
        var seconds = totalSeconds % 60;
        return $"{hours:D2}:{minutes:D2}:{seconds:D2}";
    }

    /// <summary>Point comments (<c>EndTimeMs == null || EndTimeMs == StartTimeMs</c>)
    /// render single.</summary>
    public static string RangeLabel(int startMs, int? endMs) =>
        endMs is { } end && end != startMs ? $"{Label(startMs)} – {Label(end)}" : Label(startMs);
}
