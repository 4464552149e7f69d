/*
 * Lays out children in rows, measuring each at its unconstrained desired size and starting a new
 * row when the next child would pass the available width. MeasureOverride totals the rows to
 * report a size, and ArrangeOverride repeats the same wrapping against the final width, handing
 * each finished row to ArrangeRow. Children are arranged at their desired size, never stretched or
 * shrunk.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace Ixdalor.Features.Invites;

/// <summary>A panel whose children flow left to right and wrap onto new lines, each new row starting at
/// the panel's left edge.</summary>
public sealed class WrapPanel : Panel
{
    /// <summary>Horizontal space between adjacent children, in DIPs.</summary>
    public double HorizontalSpacing { get; set; } = 6;

    /// <summary>Vertical space between adjacent wrapped rows, in DIPs.</summary>
    public double VerticalSpacing { get; set; } = 6;

    protected override Size MeasureOverride(Size availableSize)
    {
        double width = double.IsInfinity(availableSize.Width)
            ? double.PositiveInfinity
            : availableSize.Width;
        double rowWidth = 0;
        double rowHeight = 0;
        double usedHeight = 0;
        double usedWidth = 0;

        foreach (var child in Children)
        {
            // An infinite measure leaves a child wider than the panel unconstrained; it still gets
            // a row of its own.
            child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            var desired = child.DesiredSize;

            // rowWidth > 0 keeps the first child on its row however wide it is. With width 100,
            // spacing 6 and two children of 50, 50 + 6 + 50 = 106 > 100, so the second one wraps.
            if (rowWidth > 0 && rowWidth + HorizontalSpacing + desired.Width > width)
            {
                usedHeight += rowHeight + VerticalSpacing;
                usedWidth = Math.Max(usedWidth, rowWidth);
                rowWidth = desired.Width;
                rowHeight = desired.Height;
            }
            else
            {
                rowWidth += (rowWidth > 0 ? HorizontalSpacing : 0) + desired.Width;
                rowHeight = Math.Max(rowHeight, desired.Height);
            }
        }

        usedHeight += rowHeight;
        usedWidth = Math.Max(usedWidth, rowWidth);

        // Height counts the spacing between rows but not after the last; width is clamped only
        // when the available width is finite.
        return new Size(
            double.IsInfinity(width) ? usedWidth : Math.Min(usedWidth, width),
            usedHeight);
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        double x = 0;
        double y = 0;
        double rowHeight = 0;
        var row = new List<UIElement>();

        foreach (var child in Children)
        {
            var desired = child.DesiredSize;

            // x already holds a trailing spacing after each placed child, so this test matches the
            // measure pass's rowWidth + spacing + width check.
            if (x > 0 && x + desired.Width > finalSize.Width)
            {
                ArrangeRow(row, y, rowHeight);
                row.Clear();
                x = 0;
                y += rowHeight + VerticalSpacing;
                rowHeight = 0;
            }

            row.Add(child);
            x += desired.Width + HorizontalSpacing;
            rowHeight = Math.Max(rowHeight, desired.Height);
        }

        ArrangeRow(row, y, rowHeight);
        return finalSize;
    }

    /// <summary>Arranges a wrapped row's children from x = 0, each vertically centred within the row's
    /// height.</summary>
    private void ArrangeRow(List<UIElement> row, double y, double rowHeight)
    {
        double x = 0;
        foreach (var child in row)
        {
            var desired = child.DesiredSize;
            // A child shorter than its row is centred: with a row height of 30 and a child of 20,
            // dy = 5.
            double dy = (rowHeight - desired.Height) / 2;
            child.Arrange(new Rect(x, y + dy, desired.Width, desired.Height));
            x += desired.Width + HorizontalSpacing;
        }
    }
}
