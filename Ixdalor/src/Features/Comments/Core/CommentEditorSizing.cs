namespace Ixdalor.Features.Comments.Core;

/// <summary>Sizes the inline edit editor to the comment row it replaced.</summary>
/// <remarks>
/// Platform-free so the behavior is testable: a fixed row would clip a multi-line edit
/// inside an internally-scrolled editor.
/// </remarks>
public static class CommentEditorSizing
{
    /// <summary>
    /// Floor for small viewports: a 150 viewport gives 150 - 126 = 24, which is raised to 88.
    /// </summary>
    public const double MinCap = 88.0;
    /// <summary>
    /// Height held back for the surrounding chrome; a 600 viewport gives a cap of 474.
    /// </summary>
    public const double ChromeReserve = 126.0;

    /// <summary>The largest editor height for <paramref name="viewportHeight"/>: the viewport
    /// less <see cref="ChromeReserve"/>, never below <see cref="MinCap"/>.</summary>
    public static double Cap(double viewportHeight) => Math.Max(MinCap, viewportHeight - ChromeReserve);
}
