namespace Ixdalor.Features.Comments.Core;

/// <summary>
/// Click-versus-drag on a comment card: a single press released within a few pixels of where it
/// went down is a click; a drag (text selection) or a double-click (word selection) is not.
/// </summary>
public static class CommentCardClick
{
    /// <summary>The pointer travel, in DIPs, beyond which a press counts as a drag.</summary>
    public const double DragThreshold = 4;

    public static bool Selects(double pressX, double pressY, double releaseX, double releaseY, int clickCount) =>
        clickCount == 1
        && Math.Abs(releaseX - pressX) <= DragThreshold
        && Math.Abs(releaseY - pressY) <= DragThreshold;
}
