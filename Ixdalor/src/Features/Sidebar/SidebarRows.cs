/*
 * Builds the sidebar's row elements in code: a clickable folder row, plus loading, caption, error
 * and empty-state rows that stand in for the folder list while it loads or when it fails or is
 * empty. Each builder returns a new element on every call and keeps no state between calls. Styles
 * and brushes come from Application.Current.Resources by key, so a running application with those
 * resources must exist before any builder is called. Every action the user can take in these rows
 * is handed to a caller-supplied delegate; the rows never change themselves.
 */
using System;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Connect;

namespace Ixdalor.Features.Sidebar;

/// <summary>
/// Builders for SidebarRootView's row states — loading, error, empty,
/// caption — and the folder row.
/// </summary>
internal static class SidebarRows
{
    /// <summary>
    /// Folder row: folder glyph + name on a single line.
    /// Clicking selects the folder. When both drag callbacks are supplied
    /// the row becomes a drop target.
    /// </summary>
    public static Button FolderRow(SidebarItem item, Action onClick, DragEventHandler? onDragOver = null, DragEventHandler? onDrop = null)
    {
        // The icon takes the item's own glyph and a secondary-text brush, so each folder row can
        // show a different symbol.
        var glyph = new FontIcon { Glyph = item.Glyph, FontSize = 14, Foreground = Brush("IxdalorTextSecondaryBrush") };

        var nameText = new TextBlock
        {
            Text = item.Name,
            Style = (Style)Application.Current.Resources["IxdalorBodyMd"],
            VerticalAlignment = VerticalAlignment.Center,
        };

        // The glyph and the name sit side by side with a 10-pixel gap; this panel becomes the
        // Button's whole content.
        var topLine = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 10 };
        topLine.Children.Add(glyph);
        topLine.Children.Add(nameText);

        // The whole row is the click surface — set as the Button's content;
        // the Button supplies focus + keyboard (Enter/Space) + accessibility.
        var button = new Button
        {
            Style = (Style)Application.Current.Resources["IxdalorSidebarRowButton"],
            Content = topLine,
        };
        // The sender and event arguments are dropped, so onClick runs once per click with no
        // information about which button raised it.
        button.Click += (_, __) => onClick();
        // The row accepts drops only when both handlers are given. With just one of them,
        // AllowDrop keeps its default and neither handler is attached.
        if (onDragOver != null && onDrop != null)
        {
            button.AllowDrop = true;
            button.DragOver += onDragOver;
            button.Drop += onDrop;
        }
        return button;
    }

    /// <summary>The "Loading…" placeholder row for the async root states.</summary>
    public static UIElement LoadingRow(string text)
    {
        // A spinning 14-by-14 ring sits beside the text. The 8,5 padding matches CaptionRow, so
        // swapping one for the other does not shift the layout.
        return new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            Padding = new Thickness(8, 5, 8, 5),
            Children =
            {
                new ProgressRing { IsActive = true, Width = 14, Height = 14 },
                new TextBlock
                {
                    Text = text,
                    Style = (Style)Application.Current.Resources["IxdalorCaptionMd"],
                    Foreground = Brush("IxdalorTextSecondaryBrush"),
                    VerticalAlignment = VerticalAlignment.Center,
                },
            },
        };
    }

    /// <summary>A muted caption line — used for the root states' loaded/empty captions.</summary>
    public static UIElement CaptionRow(string text)
    {
        // The muted brush and the same padding as LoadingRow let this line take the loading row's
        // place without moving anything.
        return new TextBlock
        {
            Text = text,
            Style = (Style)Application.Current.Resources["IxdalorCaptionMd"],
            Foreground = Brush("IxdalorTextMutedBrush"),
            Padding = new Thickness(8, 5, 8, 5),
        };
    }

    /// <summary>"Failed to load" + a retry button carrying the exception detail.</summary>
    public static UIElement ErrorRow(string error, Action onRetry)
    {
        // There are three columns: an auto-sized icon, a star-sized label that fills the rest of
        // the width, and an auto-sized retry button. This keeps the retry button pinned to the
        // right edge whatever the sidebar's width.
        var row = new Grid { Padding = new Thickness(8, 3, 4, 3) };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        // The 8-pixel right margin separates the warning icon from the label in the next column.
        var warn = new FontIcon { Glyph = "\uE7BA", FontSize = 12, Foreground = Brush("IxdalorRed400Brush"), Margin = new Thickness(0, 0, 8, 0), VerticalAlignment = VerticalAlignment.Center };
        Grid.SetColumn(warn, 0);
        row.Children.Add(warn);

        var label = new TextBlock { Text = "Failed to load", Style = (Style)Application.Current.Resources["IxdalorCaptionMd"], Foreground = Brush("IxdalorTextSecondaryBrush"), VerticalAlignment = VerticalAlignment.Center };
        Grid.SetColumn(label, 1);
        row.Children.Add(label);

        // Refresh-arrow icon button. The error text is the retry tooltip.
        var retry = new Button
        {
            Content = new FontIcon { Glyph = "\uE72C", FontSize = 12 },
            Background = new SolidColorBrush(Colors.Transparent),
            BorderThickness = new Thickness(0),
            Padding = new Thickness(4),
            CornerRadius = new CornerRadius(4),
        };
        // The visible label always reads "Failed to load". The specific error text appears only
        // when the user hovers over the retry button.
        ToolTipService.SetToolTip(retry, error);
        // A click only calls onRetry; the row itself stays as it is.
        retry.Click += (_, __) => onRetry();
        Grid.SetColumn(retry, 2);
        row.Children.Add(retry);

        return row;
    }

    /// <summary>
    /// Root-level empty state rendered as an inline card — title +
    /// message + an optional text button.
    /// </summary>
    public static UIElement EmptyStateCard(SidebarEmptyState state, Action? onAction)
    {
        var stack = new StackPanel { Spacing = 6 };
        stack.Children.Add(new TextBlock
        {
            Text = state.Title,
            Style = (Style)Application.Current.Resources["IxdalorLabelMdBold"],
            Foreground = Brush("IxdalorTextPrimaryBrush"),
            TextWrapping = TextWrapping.Wrap,
        });
        stack.Children.Add(new TextBlock
        {
            Text = state.Message,
            Style = (Style)Application.Current.Resources["IxdalorCaptionMd"],
            Foreground = Brush("IxdalorTextSecondaryBrush"),
            TextWrapping = TextWrapping.Wrap,
        });

        // The property pattern binds ButtonTitle only when it is not null. A null title leaves the
        // card with just its title and message.
        if (state.ButtonTitle is { } title)
        {
            var button = new Button
            {
                Content = title,
                Margin = new Thickness(0),
                HorizontalAlignment = HorizontalAlignment.Left,
                Background = Brush("IxdalorBlueGray500Brush"),
                Foreground = Brush("IxdalorTextPrimaryBrush"),
                BorderThickness = new Thickness(0),
                CornerRadius = new CornerRadius(12),
                Padding = new Thickness(12, 5, 12, 5),
                MinHeight = 0,
            };
            // The button is still shown when onAction is null, but a click then does nothing
            // because of the null-conditional call.
            button.Click += (_, __) => onAction?.Invoke();
            stack.Children.Add(button);
        }

        // The stack is wrapped in a bordered, rounded card. Its 8-pixel side margins line it up
        // with the other rows' padding.
        return new Border
        {
            Child = stack,
            Background = Brush("IxdalorBlueGray750Brush"),
            BorderBrush = Brush("IxdalorCardRimBrush"),
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(10),
            Padding = new Thickness(12),
            Margin = new Thickness(8, 2, 8, 4),
        };
    }

    /// <summary>
    /// Every builder fetches its brushes through this lookup, which casts whatever resource is
    /// stored under the key to Brush.
    /// </summary>
    private static Brush Brush(string key) => (Brush)Application.Current.Resources[key];
}
