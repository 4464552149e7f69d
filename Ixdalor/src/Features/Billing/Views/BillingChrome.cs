using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Core.Subscription;
using System;

namespace Ixdalor.Features.Billing.Views;

// The Billing page's list rows: each row is one flat block on the page's own card
// background, behind a rounded icon tile on the left.

/// A tappable navigation row: an icon tile, a title and a line of detail, and an
/// optional trailing glyph signalling "this opens something".
///
/// The whole row is the one button: the trailing glyph is coloured text inside that
/// button, never a control of its own, so there is nothing nested to eat a tap.
internal static class BillingNavigationRow
{
    public static UIElement Build(string title, string detail, string glyph, Action? onOpen)
    {
        // The chevron appears only when the row can be opened, so a plain row never looks
        // tappable.
        var trailing = onOpen is null ? null : BillingUi.Icon("\uE76C", "IxdalorTextMutedBrush", 12);
        var surface = BillingRows.Build(title, detail, glyph, "IxdalorTextSecondaryBrush", "IxdalorTextPrimaryBrush", trailing);

        // Without a callback the row is returned as a bare grid, with no button and no focus stop.
        return onOpen is null ? surface : BillingUi.RowButton(surface, title, onOpen);
    }

    /// The rounded chrome tile every row in the page leads with.
    internal static Border IconTile(string glyph, string brush) => new()
    {
        Width = 28,
        Height = 28,
        CornerRadius = new CornerRadius(8),
        Background = BillingUi.Brush("IxdalorChromeBrush"),
        VerticalAlignment = VerticalAlignment.Top,
        Child = BillingUi.Icon(glyph, brush, 14),
    };
}

/// A row whose trailing edge shows an upgrade pill instead of a chevron — the row
/// itself carries no click target, so the action lives entirely in the pill.
internal static class BillingUpgradeRow
{
    public static UIElement Build(string title, string detail, string glyph, Action? onUpgrade)
    {
        UpgradePill? pill = null;
        // Without a callback there is no pill, and the trailing column collapses to nothing.
        if (onUpgrade is not null)
        {
            pill = new UpgradePill { VerticalAlignment = VerticalAlignment.Top };
            pill.Clicked += onUpgrade;
        }

        return BillingRows.Build(title, detail, glyph, "IxdalorTextMutedBrush", "IxdalorTextSecondaryBrush", pill);
    }
}

/// A row whose trailing action is an "Add a card" button, or a spinner while that
/// is busy.
internal static class BillingAddCardRow
{
    private const string ExternalGlyph = "\uE8A7"; // OpenInNewWindow

    public static UIElement Build(string title, string detail, string glyph, Action? onAddCard, bool isBusy)
    {
        FrameworkElement trailing;
        // While busy the spinner replaces the button entirely, so the add-card action cannot be
        // started a second time.
        if (isBusy)
        {
            trailing = BillingUi.Spinner(16);
        }
        else
        {
            var button = BillingUi.Button("Add a card", isPrimary: true, onClick: onAddCard!);
            var stack = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
            stack.Children.Add(BillingUi.Text("Add a card", "IxdalorLabelMdBold", "IxdalorNeutral0Brush"));
            stack.Children.Add(BillingUi.Icon(ExternalGlyph, "IxdalorNeutral0Brush", 12));
            // This replaces the content the helper created from its label, so the visible text is
            // the one in this stack.
            button.Content = stack;

            trailing = button;
        }

        return BillingRows.Build(title, detail, glyph, "IxdalorTextSecondaryBrush", "IxdalorTextPrimaryBrush", trailing);
    }
}

/// A plan row that is itself the button: title and detail with a chevron, the full
/// row being the click target.
internal static class BillingPlanRow
{
    /// <summary>
    /// The title also goes to RowButton along with the content, as it does for navigation rows.
    /// </summary>
    public static UIElement Build(string title, string detail, Action onOpen)
    {
        var content = BillingUi.Row(
            new StackPanel
            {
                Spacing = 3,
                VerticalAlignment = VerticalAlignment.Top,
                Children =
                {
                    BillingUi.Text(title, "IxdalorLabelMd", "IxdalorStatusErrorTextBrush"),
                    BillingUi.Text(detail, "IxdalorCaptionMd", "IxdalorTextMutedBrush", wrap: true),
                },
            },
            BillingUi.Icon("\uE76C", "IxdalorTextMutedBrush", 12));

        return BillingUi.RowButton(content, title, onOpen);
    }
}

/// The shared shape behind every row in the Billing page — card surface, icon tile,
/// title over muted detail, optional trailing control.
internal static class BillingRows
{
    public static Grid Build(
        string title,
        string detail,
        string glyph,
        string iconBrush,
        string titleBrush,
        FrameworkElement? trailing)
    {
        // Columns are icon tile (auto), copy (star) and trailing (auto). With no trailing control
        // the last column is empty and takes no width. MinHeight keeps one-line rows the same
        // height as rows with a wrapping detail.
        var grid = BillingUi.WithColumns(new Grid { ColumnSpacing = 12, Padding = new Thickness(16, 12, 16, 12), MinHeight = 64 },
            BillingUi.Auto, BillingUi.Star, BillingUi.Auto);

        // The tile is left in column 0 by default.
        grid.Children.Add(BillingNavigationRow.IconTile(glyph, iconBrush));

        var copy = new StackPanel { Spacing = 3, VerticalAlignment = VerticalAlignment.Top };
        copy.Children.Add(BillingUi.Text(title, "IxdalorLabelMd", titleBrush));
        copy.Children.Add(BillingUi.Text(detail, "IxdalorCaptionMd", "IxdalorTextMutedBrush", wrap: true));
        Grid.SetColumn(copy, 1);
        grid.Children.Add(copy);

        // Callers pass null for a row with no action, so nothing is placed in column 2.
        if (trailing is not null)
        {
            Grid.SetColumn(trailing, 2);
            grid.Children.Add(trailing);
        }

        return grid;
    }
}

/// The Plan page's arranged-plan branch: the one state where the app offers no
/// purchase path at all — an informational panel with an account-manager contact
/// note rather than a plan card to upgrade.
internal static class ArrangedPlanView
{
    public static UIElement Build(Action onContactSupport)
    {
        // The only action here is contacting support; no purchase control is built.
        var panel = new StackPanel { Spacing = 12, Padding = new Thickness(16) };
        panel.Children.Add(BillingUi.Text(
            "Licenses for this workspace are arranged directly with Ixdalor — they're added to your subscription for you rather than bought in the app, so there is no plan to choose here.",
            "IxdalorBodyMd", "IxdalorTextSecondaryBrush", wrap: true));
        panel.Children.Add(BillingUi.Text(
            "To add, change or remove licenses, talk to your account manager.",
            "IxdalorBodyMd", "IxdalorTextSecondaryBrush", wrap: true));
        panel.Children.Add(BillingUi.Button("Contact support", isPrimary: true, onClick: onContactSupport));

        return BillingUi.Group("Your plan", panel);
    }
}

/// Returns from a sub-page to the overview. The chevron points back, and the page
/// title carries the workspace name so the person never loses track of which one
/// they are changing.
internal static class BillingSubPageHeader
{
    public static UIElement Build(string title, string workspaceName, Action onBack)
    {
        var back = new Button
        {
            Content = BillingUi.Icon("\uE76B", "IxdalorTextPrimaryBrush", 12),
            Width = 32,
            Height = 24,
            Padding = new Thickness(0),
            CornerRadius = new CornerRadius(12),
            Background = BillingUi.Brush("IxdalorBlueGray750Brush"),
            BorderThickness = new Thickness(0),
            VerticalAlignment = VerticalAlignment.Top,
        };
        // The button holds only a glyph, so screen readers need this name to announce it.
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(back, "Back");
        back.Click += (_, _) => onBack();

        var panel = BillingUi.WithColumns(new Grid { ColumnSpacing = 10 }, BillingUi.Auto, BillingUi.Star);
        panel.Children.Add(back);

        // Title and workspace joined by a middle dot, for example "Seats · Acme".
        var name = BillingUi.Text($"{title} · {workspaceName}", "IxdalorH3", "IxdalorNeutral0Brush");
        Grid.SetColumn(name, 1);
        panel.Children.Add(name);

        return panel;
    }
}
