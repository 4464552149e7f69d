/*
 * Serialize writes a placement as five comma-separated fields, and Parse reads that text back,
 * returning null rather than a partial result. Fit adapts a parsed placement to the current work
 * area before it is applied.
 */
namespace Ixdalor.Core;

/// Pure rules for remembering the window across launches:
/// the persisted shape, its fail-closed parse, and its fit onto a
/// work area.
internal readonly record struct WindowPlacement(
    int X,
    int Y,
    int Width,
    int Height,
    bool Maximized
);

/// A usable screen area in pixels.
internal readonly record struct PlacementArea(
    int X,
    int Y,
    int Width,
    int Height
);

internal static class WindowPlacementRules
{
    private const int MinVisibleWidth = 100;
    private const int MinVisibleHeight = 50;

    /// <summary>
    /// Produces text such as (10, -5, 800, 600, true) → "10,-5,800,600,1"; the invariant culture
    /// keeps the digits and minus sign readable by Parse in any locale.
    /// </summary>
    public static string Serialize(WindowPlacement p) =>
        string.Join(',',
            p.X.ToString(System.Globalization.CultureInfo.InvariantCulture),
            p.Y.ToString(System.Globalization.CultureInfo.InvariantCulture),
            p.Width.ToString(System.Globalization.CultureInfo.InvariantCulture),
            p.Height.ToString(System.Globalization.CultureInfo.InvariantCulture),
            p.Maximized ? "1" : "0");

    public static WindowPlacement? Parse(string? stored)
    {
        var fields = stored?.Split(',');
        if (fields is not { Length: 5 }
            || !TryInt(fields[0], out var x)
            || !TryInt(fields[1], out var y)
            || !TryInt(fields[2], out var w)
            || !TryInt(fields[3], out var h)
            || w <= 0 || h <= 0)
        {
            return null;
        }

        // Any flag other than "0" or "1" yields null, which rejects the whole string.
        var maximized = fields[4] switch
        {
            "0" => false,
            "1" => true,
            _ => default(bool?),
        };
        return maximized is { } m ? new WindowPlacement(x, y, w, h, m) : null;
    }

    public static WindowPlacement Fit(
        WindowPlacement saved,
        PlacementArea work,
        int minWidth,
        int minHeight)
    {
        // The size is capped to the work area first and raised to the minimum last, so the minimum
        // wins even where it exceeds the area.
        var width = Math.Max(minWidth, Math.Min(saved.Width, work.Width));
        var height = Math.Max(minHeight, Math.Min(saved.Height, work.Height));

        // This is the overlap of the window span with the area span, and it is negative when they
        // are disjoint.
        var visibleWidth =
            Math.Min(saved.X + width, work.X + work.Width)
          - Math.Max(saved.X, work.X);
        var visibleHeight =
            Math.Min(saved.Y + height, work.Y + work.Height)
          - Math.Max(saved.Y, work.Y);

        int x, y;
        // Example with work area (0, 0, 1920, 1080), X 1900 and width 800: the visible width is
        // 20, which is below 100, so x = (1920 - 800) / 2 = 560.
        if (visibleWidth < Math.Min(MinVisibleWidth, width)
            || visibleHeight < Math.Min(MinVisibleHeight, height))
        {
            x = work.X + (work.Width - width) / 2;
            y = work.Y + (work.Height - height) / 2;
        }
        else
        {
            // Otherwise the window is pulled inside the area; `with` keeps Maximized.
            x = ClampOrigin(saved.X, work.X, work.Width, width);
            y = ClampOrigin(saved.Y, work.Y, work.Height, height);
        }
        return saved with { X = x, Y = y, Width = width, Height = height };
    }

    /// <summary>
    /// Max is applied last, so the area origin wins when the window is longer than the area. For
    /// example, origin 50, area 0/1000 and length 1200 give max(0, -200) = 0.
    /// </summary>
    private static int ClampOrigin(
        int origin,
        int areaOrigin,
        int areaLength,
        int length) =>
        Math.Max(areaOrigin, Math.Min(origin, areaOrigin + areaLength - length));

    /// <summary>
    /// Only a leading sign is allowed, so whitespace, separators and overflowing values fail.
    /// </summary>
    private static bool TryInt(string s, out int value) =>
        int.TryParse(
            s,
            System.Globalization.NumberStyles.AllowLeadingSign,
            System.Globalization.CultureInfo.InvariantCulture,
            out value);
}
