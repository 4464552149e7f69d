/*
 * Builds the WinUI elements for the Billing views in code instead of markup. Each helper looks up
 * its brushes and text styles by key in Application.Current.Resources, so it needs a running app
 * whose resources define those keys. Palette turns a BillingTone into three brush keys, which
 * Notice and Chip read. The larger pieces (Group, Row, Notice, NoticeRow, NameWithChips,
 * PriceLabel) are put together from the small ones (Text, Card, Divider, LinkButton, Spinner).
 * Each call creates new elements, and the only shared state is the two static GridLength values.
 */
using System;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Features.Billing.Core;
using System.Collections.Generic;

namespace Ixdalor.Features.Billing.Views;

// Shared building blocks for the Billing plan, payment, and invoice views.
// Every brush and style is looked up in the application resources.
internal static class BillingUi
{
    /// <summary>
    /// GridLength is a struct, so sharing these static values between grids copies them rather than
    /// aliasing one object.
    /// </summary>
    public static readonly GridLength Auto = GridLength.Auto;
    public static readonly GridLength Star = new(1, GridUnitType.Star);

    public const string ErrorGlyph = "\uE783";

    /// <summary>
    /// The direct cast fails at run time if the resource under this key is not a Brush.
    /// </summary>
    public static Brush Brush(string key) => (Brush)Application.Current.Resources[key];

    /// <summary>
    /// A new brush is created on each call, so no two elements share one instance.
    /// </summary>
    public static Brush Transparent() => new SolidColorBrush(Colors.Transparent);

    public static Style TextStyle(string key) => (Style)Application.Current.Resources[key];

    // Brush keys behind every notice and badge for a given tone.
    public readonly record struct ToneKeys(string Background, string Text, string Border);

    /// <summary>
    /// The discard arm covers Neutral and any other tone, so an unlisted value gets the neutral
    /// grey keys instead of throwing. For example, Warning returns the three Warning status keys.
    /// </summary>
    public static ToneKeys Palette(BillingTone tone) => tone switch
    {
        BillingTone.Info => new("IxdalorStatusInfoBackgroundBrush", "IxdalorStatusInfoTextBrush", "IxdalorStatusInfoBorderBrush"),
        BillingTone.Warning => new("IxdalorStatusWarningBackgroundBrush", "IxdalorStatusWarningTextBrush", "IxdalorStatusWarningBorderBrush"),
        BillingTone.Error => new("IxdalorStatusErrorBackgroundBrush", "IxdalorStatusErrorTextBrush", "IxdalorStatusErrorBorderBrush"),
        _ => new("IxdalorBlueGray500Brush", "IxdalorTextSecondaryBrush", "IxdalorChromeBrush"),
    };

    /// <summary>
    /// Appends a column for each width in order and returns the same grid so calls can chain. With
    /// no widths the grid is returned unchanged.
    /// </summary>
    public static Grid WithColumns(this Grid grid, params GridLength[] widths)
    {
        foreach (var width in widths)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = width });
        }
        return grid;
    }

    /// <summary>
    /// When wrap is true, long text wraps and is never cut off. When it is false, the text stays on
    /// one line and is trimmed with an ellipsis.
    /// </summary>
    public static TextBlock Text(string text, string style = "IxdalorBodyMd",
        string brush = "IxdalorTextPrimaryBrush", bool wrap = false) => new()
    {
        Text = text,
        Style = TextStyle(style),
        Foreground = Brush(brush),
        TextWrapping = wrap ? TextWrapping.Wrap : TextWrapping.NoWrap,
        TextTrimming = wrap ? TextTrimming.None : TextTrimming.CharacterEllipsis,
        VerticalAlignment = VerticalAlignment.Center,
    };

    public static FontIcon Icon(string glyph, string brush = "IxdalorTextSecondaryBrush",
        double fontSize = 14) => new() { Glyph = glyph, FontSize = fontSize, Foreground = Brush(brush) };

    public static Microsoft.UI.Xaml.Controls.Border Card(UIElement child) => new()
    {
        Background = Brush("IxdalorBlueGray750Brush"),
        BorderBrush = Brush("IxdalorChromeBrush"),
        BorderThickness = new Thickness(1),
        CornerRadius = new CornerRadius(12),
        Child = child,
    };

    // A titled group: a label above a card whose rows are separated by
    // full-bleed hairlines.
    public static StackPanel Group(string title, params UIElement[] rows)
    {
        var group = new StackPanel();
        // A divider goes in front of every row except the first, so n rows give n−1 hairlines.
        // Three rows become row, divider, row, divider, row, and an empty array leaves the title
        // above an empty card.
        for (var i = 0; i < rows.Length; i++)
        {
            if (i > 0)
            {
                group.Children.Add(Divider());
            }
            group.Children.Add(rows[i]);
        }
        return new StackPanel
        {
            Spacing = 8,
            Children =
            {
                Text(title, "IxdalorLabelSmBold", "IxdalorTextSecondaryBrush"),
                Card(group),
            },
        };
    }

    /// <summary>
    /// Both lines wrap, so a long title or subtitle is never trimmed.
    /// </summary>
    public static StackPanel Heading(string title, string subtitle) => new()
    {
        Spacing = 6,
        Children =
        {
            Text(title, "IxdalorH2", "IxdalorNeutral0Brush", wrap: true),
            Text(subtitle, "IxdalorBodyMd", "IxdalorTextSecondaryBrush", wrap: true),
        },
    };

    public static RadioButtons Choices(IReadOnlyList<string> labels, string name,
        int selected, Action<int> choose)
    {
        // SelectedIndex is set before the handler is attached, so the starting selection does not
        // call choose.
        var choices = new RadioButtons { ItemsSource = labels, SelectedIndex = selected };
        // Gives the radio group its accessible name, since the control has no header of its own.
        AutomationProperties.SetName(choices, name);
        choices.SelectionChanged += (_, _) =>
        {
            // Clearing the selection raises the event with index −1, and this check keeps choose
            // from ever receiving a negative index.
            if (choices.SelectedIndex >= 0)
            {
                choose(choices.SelectedIndex);
            }
        };
        return choices;
    }

    public static Microsoft.UI.Xaml.Controls.Border Divider() => new()
    {
        Height = 1,
        Background = Brush("IxdalorChromeBrush"),
    };

    public static Grid Row(string title, string? subtitle = null, FrameworkElement? trailing = null)
    {
        var content = new StackPanel { Spacing = 3, VerticalAlignment = VerticalAlignment.Center };
        content.Children.Add(Text(title, "IxdalorLabelMd", "IxdalorNeutral0Brush"));
        // Only null leaves the subtitle out; an empty string still adds an empty caption line.
        if (subtitle is not null)
        {
            content.Children.Add(Text(subtitle, "IxdalorCaptionMd", "IxdalorTextSecondaryBrush", wrap: true));
        }
        return Row(content, trailing);
    }

    // A full-bleed row at least 48 points tall.
    public static Grid Row(FrameworkElement content, FrameworkElement? trailing)
    {
        // The content stays in column 0, the star column, which takes the leftover width. The
        // trailing element goes in the Auto column at its natural width.
        var grid = new Grid { ColumnSpacing = 12, Padding = new Thickness(16, 12, 16, 12), MinHeight = 48 }
            .WithColumns(Star, Auto);
        grid.Children.Add(content);
        if (trailing is not null)
        {
            // This changes the caller's element in place, overwriting any vertical alignment it
            // already had.
            trailing.VerticalAlignment = VerticalAlignment.Center;
            Grid.SetColumn(trailing, 1);
            grid.Children.Add(trailing);
        }
        return grid;
    }

    public static ProgressRing Spinner(double size = 16) => new()
    {
        IsActive = true,
        Width = size,
        Height = size,
        VerticalAlignment = VerticalAlignment.Center,
    };

    // Full-content busy state: a centered progress ring with no text.
    public static UIElement LoadingRow()
    {
        // A 20-point ring with a 24-point top margin, centered horizontally in whatever contains
        // it.
        var ring = Spinner(20);
        ring.HorizontalAlignment = HorizontalAlignment.Center;
        ring.Margin = new Thickness(0, 24, 0, 0);
        return ring;
    }

    public static Button Button(string title, bool isPrimary, Action onClick, bool isEnabled = true,
        bool selfOnly = true)
    {
        // When disabled, the button is also dimmed to 0.6 opacity. selfOnly keeps it as wide as
        // its label at the left; false stretches it to fill its container. The height is fixed at
        // 28 whatever the content.
        var button = new Button
        {
            Content = Text(title, isPrimary ? "IxdalorLabelMdBold" : "IxdalorLabelMd",
                isPrimary ? "IxdalorNeutral0Brush" : "IxdalorTextPrimaryBrush"),
            Background = Brush(isPrimary ? "IxdalorBlue700Brush" : "IxdalorBlueGray500Brush"),
            BorderThickness = new Thickness(0),
            CornerRadius = new CornerRadius(6),
            Padding = new Thickness(14, 0, 14, 0),
            MinHeight = 28,
            Height = 28,
            IsEnabled = isEnabled,
            Opacity = isEnabled ? 1 : 0.6,
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = selfOnly ? HorizontalAlignment.Left : HorizontalAlignment.Stretch,
        };
        // The visible content is a TextBlock, so the title is also set as the automation name for
        // screen readers.
        AutomationProperties.SetName(button, title);
        button.Click += (_, _) => onClick();
        return button;
    }

    // An inline text action (Undo, Resend) in an accessible blue by default.
    public static Button LinkButton(string title, Action onClick,
        string brush = "IxdalorBlue300Brush", bool isEnabled = true)
    {
        // The background is transparent so only the colored label shows. Top alignment lines the
        // link up with the first line of wrapped notice text.
        var button = new Button
        {
            Content = Text(title, "IxdalorLabelMd", brush),
            Background = Transparent(),
            BorderThickness = new Thickness(0),
            Padding = new Thickness(4, 0, 4, 0),
            IsEnabled = isEnabled,
            VerticalAlignment = VerticalAlignment.Top,
        };
        AutomationProperties.SetName(button, title);
        button.Click += (_, _) => onClick();
        return button;
    }

    // A full-bleed row that acts: transparent at rest, a hover overlay under
    // the pointer, and the selected overlay while selected.
    public static Button RowButton(UIElement content, string name, Action onClick,
        bool isSelected = false)
    {
        // Zero padding and zero corner radius let the content fill the row edge to edge, matching
        // the full-bleed dividers.
        var button = new Button
        {
            Content = content,
            Padding = new Thickness(0),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Background = isSelected ? Brush("IxdalorRowSelectedOverlayBrush") : Transparent(),
            BorderThickness = new Thickness(0),
            CornerRadius = new CornerRadius(0),
        };
        AutomationProperties.SetName(button, name);
        // A selected row uses the selected overlay for hover and press as well, so pointing at it
        // does not change its look.
        var hover = Brush(isSelected ? "IxdalorRowSelectedOverlayBrush" : "IxdalorRowHoverOverlayBrush");
        // These keys in the button's own resources replace the theme's pointer-over and pressed
        // brushes for this button only.
        button.Resources["ButtonBackgroundPointerOver"] = hover;
        button.Resources["ButtonBackgroundPressed"] = hover;
        // Transparent border brushes stop an outline from appearing on hover or press.
        button.Resources["ButtonBorderBrushPointerOver"] = Transparent();
        button.Resources["ButtonBorderBrushPressed"] = Transparent();
        button.Click += (_, _) => onClick();
        return button;
    }

    // An alert notice: the severity icon and its words, with an optional
    // trailing action. Every tinted block in Billing shares one radius,
    // padding, and icon placement.
    public static Microsoft.UI.Xaml.Controls.Border Notice(BillingTone tone, string glyph,
        FrameworkElement words, FrameworkElement? trailing = null, double glyphSize = 14)
    {
        var palette = Palette(tone);
        // Three columns: the icon, the words taking the slack, and the optional trailing element
        // at its natural width.
        var row = new Grid { ColumnSpacing = 10 }.WithColumns(Auto, Star, Auto);
        var icon = Icon(glyph, palette.Text, glyphSize);
        icon.VerticalAlignment = VerticalAlignment.Top;
        // The top alignment and the 2-point nudge keep the icon beside the first line of words
        // that wrap onto several lines.
        icon.Margin = new Thickness(0, 2, 0, 0);
        row.Children.Add(icon);
        // Sets the grid column on the caller's element, so words and trailing should not already
        // be inside another panel.
        Grid.SetColumn(words, 1);
        row.Children.Add(words);
        if (trailing is not null)
        {
            Grid.SetColumn(trailing, 2);
            row.Children.Add(trailing);
        }
        return new Microsoft.UI.Xaml.Controls.Border
        {
            Padding = new Thickness(12),
            CornerRadius = new CornerRadius(8),
            Background = Brush(palette.Background),
            BorderBrush = Brush(palette.Border),
            BorderThickness = new Thickness(1),
            Child = row,
        };
    }

    // A full-width warning notice with up to two trailing actions; while the
    // primary action is busy it shows a spinner and the secondary is disabled.
    public static Microsoft.UI.Xaml.Controls.Border NoticeRow(string text,
        string? actionTitle = null, Action? action = null, bool isWorking = false,
        string? secondaryActionTitle = null, Action? secondaryAction = null,
        string iconGlyph = "\uE7BA")
    {
        // The actions panel is passed to Notice even when it is empty.
        var actions = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            VerticalAlignment = VerticalAlignment.Top,
        };
        // An action appears only when both its title and its delegate are given. While isWorking,
        // a spinner takes the place of the primary link.
        if (actionTitle is not null && action is not null)
        {
            actions.Children.Add(isWorking
                ? Spinner()
                : LinkButton(actionTitle, action, isEnabled: true));
        }
        if (secondaryActionTitle is not null && secondaryAction is not null)
        {
            // If isWorking is true and both actions are given, the result is a spinner next to a
            // disabled secondary link.
            actions.Children.Add(LinkButton(secondaryActionTitle, secondaryAction,
                brush: "IxdalorTextSecondaryBrush", isEnabled: !isWorking));
        }
        // The tone is always Warning here; only the glyph can be changed by the caller.
        return Notice(BillingTone.Warning, iconGlyph,
            Text(text, "IxdalorBodyMd", "IxdalorNeutral0Brush", wrap: true), actions, glyphSize: 14);
    }

    // A status badge: a tinted pill whose text carries the same color. The
    // color is never the only signal; the words always accompany it.
    public static Microsoft.UI.Xaml.Controls.Border Chip(string text, BillingTone tone,
        string? textBrush = null)
    {
        // A chip has no border, so only the background and text keys of the palette are read.
        // textBrush, when given, takes the place of the tone's text color.
        var palette = Palette(tone);
        return new Microsoft.UI.Xaml.Controls.Border
        {
            Padding = new Thickness(8, 2, 8, 3),
            CornerRadius = new CornerRadius(10),
            VerticalAlignment = VerticalAlignment.Center,
            Background = Brush(palette.Background),
            Child = Text(text, "IxdalorLabelSm", textBrush ?? palette.Text),
        };
    }

    // A row name flush left with its chips at their natural width. A star
    // column owns the slack, so a long name trims like any other label.
    public static Grid NameWithChips(string name, string style, IEnumerable<string> chips)
    {
        // The name sits in column 0. Each chip adds an Auto column and takes its last index, so
        // two chips give the columns Star, Auto, Auto with chips at 1 and 2.
        var grid = new Grid { ColumnSpacing = 8, HorizontalAlignment = HorizontalAlignment.Left }
            .WithColumns(Star);
        grid.Children.Add(Text(name, style, "IxdalorNeutral0Brush"));
        foreach (var chip in chips)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = Auto });
            var badge = WorkspaceChip(chip);
            Grid.SetColumn(badge, grid.ColumnDefinitions.Count - 1);
            grid.Children.Add(badge);
        }
        return grid;
    }

    // Workspace chips are containers, not signals: neutral, with the primary
    // text color.
    public static Microsoft.UI.Xaml.Controls.Border WorkspaceChip(string text) =>
        Chip(text, BillingTone.Neutral, "IxdalorTextPrimaryBrush");

    // A spaced-out page kicker above a view's opening line.
    public static TextBlock Caps(string text, string brush = "IxdalorTextSecondaryBrush")
    {
        var label = Text(text, "IxdalorLabelSmBold", brush);
        // CharacterSpacing is measured in thousandths of an em, so 40 adds 0.04 em between
        // letters.
        label.CharacterSpacing = 40;
        return label;
    }

    // A price label: the amount, then the billing interval in the secondary
    // brush, aligned toward the amount's baseline.
    public static StackPanel PriceLabel(BillingPrice price, string amountStyle = "IxdalorH3")
    {
        var label = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            VerticalAlignment = VerticalAlignment.Center,
        };
        label.Children.Add(Text(BillingFormatting.Amount(price.AmountCents, price.Currency),
            amountStyle, "IxdalorNeutral0Brush"));
        // When Per returns null, the label shows only the amount.
        var interval = BillingFormatting.Per(price);
        if (interval is not null)
        {
            // The leading space separates the interval from the amount, since the panel has no
            // spacing.
            var suffix = Text(" " + interval, "IxdalorBodyMd", "IxdalorTextSecondaryBrush");
            suffix.VerticalAlignment = VerticalAlignment.Bottom;
            suffix.Margin = new Thickness(0, 0, 0, 2);
            label.Children.Add(suffix);
        }
        return label;
    }
}
