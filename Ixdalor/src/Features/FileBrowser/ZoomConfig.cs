/*
 * Turns a zoom step into layout sizes: each size accessor passes its own (Min, Max) pair to one
 * shared interpolation that clamps the step to 0..StepCount-1, and the static List instance
 * supplies five-step values.
 */
namespace Ixdalor.Features.FileBrowser;

/// <summary>
/// Defines the ranges and step count for a view mode's zoom control.
/// Each mode interpolates property values linearly between min and max.
/// </summary>
internal sealed class ZoomConfig
{
    public required (double Min, double Max) RowHeightRange { get; init; }
    public required (double Min, double Max) IconSizeRange { get; init; }
    public required (double Min, double Max) ThumbnailWidthRange { get; init; }
    public required (double Min, double Max) GridItemWidthRange { get; init; }
    public required (double Min, double Max) GridSpacingRange { get; init; }
    public required int StepCount { get; init; }

    public double RowHeight(int step) => Interpolate(RowHeightRange, step);
    public double IconSize(int step) => Interpolate(IconSizeRange, step);
    public double ThumbnailWidth(int step) => Interpolate(ThumbnailWidthRange, step);
    public double GridItemWidth(int step) => Interpolate(GridItemWidthRange, step);
    public double GridSpacing(int step) => Interpolate(GridSpacingRange, step);

    private double Interpolate((double Min, double Max) range, int step)
    {
        // Out-of-range steps snap to the ends: with StepCount 5, step 9 becomes 4 and step -2
        // becomes 0.
        var clamped = Math.Max(0, Math.Min(step, StepCount - 1));
        // With StepCount of one or less there is no span to divide across, so Min is returned and
        // a division by zero is avoided.
        if (StepCount <= 1) return range.Min;
        // For RowHeightRange (24, 72) over 5 steps, stepSize is 48 / 4 = 12, so step 2 gives 48
        // and step 4 gives 72.
        var stepSize = (range.Max - range.Min) / (StepCount - 1);
        return range.Min + stepSize * clamped;
    }

    /// <summary>
    /// Grid item width here runs 110, 137.5, 165, 192.5, 220 across the five steps.
    /// </summary>
    public static readonly ZoomConfig List = new()
    {
        RowHeightRange = (24, 72),
        IconSizeRange = (16, 48),
        ThumbnailWidthRange = (32, 128),
        GridItemWidthRange = (110, 220),
        GridSpacingRange = (12, 26),
        StepCount = 5
    };
}
