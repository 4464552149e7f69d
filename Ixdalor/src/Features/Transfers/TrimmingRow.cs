using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace Ixdalor.Features.Transfers;

/// <summary>
/// A horizontal row whose children keep their natural width, except the ones at
/// <see cref="TrimmedIndices"/>: those share what width is left, so their text trims instead of
/// pushing the others out of the row.
/// </summary>
public sealed class TrimmingRow : Panel
{
    /// <summary>Horizontal space between adjacent children, in DIPs.</summary>
    public double Spacing { get; set; }

    /// <summary>The children that give up width when the row is too narrow; the first by default.</summary>
    public IReadOnlyList<int> TrimmedIndices { get; set; } = [0];

    protected override Size MeasureOverride(Size availableSize)
    {
        double spacing = Spacing * Math.Max(0, Children.Count - 1);
        double fixedWidth = 0;
        double height = 0;
        for (int i = 0; i < Children.Count; i++)
        {
            if (TrimmedIndices.Contains(i)) continue;
            Children[i].Measure(new Size(double.PositiveInfinity, availableSize.Height));
            fixedWidth += Children[i].DesiredSize.Width;
            height = Math.Max(height, Children[i].DesiredSize.Height);
        }

        double left = Math.Max(0, availableSize.Width - fixedWidth - spacing);
        var trimmed = Enumerable.Range(0, Children.Count).Where(TrimmedIndices.Contains).ToList();
        double trimmedWidth = 0;
        foreach (int i in trimmed)
        {
            Children[i].Measure(new Size(double.IsInfinity(left) ? left : left / trimmed.Count, availableSize.Height));
            trimmedWidth += Children[i].DesiredSize.Width;
            height = Math.Max(height, Children[i].DesiredSize.Height);
        }
        return new Size(fixedWidth + trimmedWidth + spacing, height);
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        double fixedWidth = 0;
        for (int i = 0; i < Children.Count; i++)
        {
            if (!TrimmedIndices.Contains(i)) fixedWidth += Children[i].DesiredSize.Width;
        }
        int trimmedCount = Enumerable.Range(0, Children.Count).Count(TrimmedIndices.Contains);
        double share = trimmedCount == 0 ? 0
            : Math.Max(0, finalSize.Width - fixedWidth - Spacing * Math.Max(0, Children.Count - 1)) / trimmedCount;

        double x = 0;
        for (int i = 0; i < Children.Count; i++)
        {
            var child = Children[i];
            double width = TrimmedIndices.Contains(i) ? Math.Min(child.DesiredSize.Width, share) : child.DesiredSize.Width;
            child.Arrange(new Rect(x, (finalSize.Height - child.DesiredSize.Height) / 2, width, child.DesiredSize.Height));
            x += width + Spacing;
        }
        return finalSize;
    }
}
