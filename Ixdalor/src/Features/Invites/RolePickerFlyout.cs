/*
 * Builds, in code, a bottom-placed flyout of role rows plus an optional Remove row, each row a
 * full-width transparent button. Every row's Click handler first hides the flyout, then calls the
 * matching callback: onSelect with the row's role when it is available, onUpgrade when it is not,
 * or onRemove. Colours and text styles are looked up in Application.Current.Resources by key, so
 * those keys must be present when Build runs.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Invites;

/// <summary>Role picker: a flyout listing the permission roles with a checkmark on the current one and an
/// "Upgrade" pill where a role is unavailable. Choosing an available role calls back to change the invite;
/// choosing an unavailable one hands off to the upgrade flow.</summary>
internal static class RolePickerFlyout
{
    private const string CheckGlyph = "\uE73E";
    // Close-X glyph from the Segoe Fluent icon catalogue.
    private const string RemoveGlyph = "\uE711";

    /// <summary>Builds a flyout of <paramref name="roles"/>, unavailable ones tagged with an Upgrade pill.
    /// The checkmark sits on <paramref name="currentRole"/>. <paramref name="onRemove"/>, when supplied,
    /// appends a divider plus a red "Remove" action row.</summary>
    public static Flyout Build(
        IReadOnlyList<AvailableRole> roles,
        InviteRole currentRole,
        Action<InviteRole> onSelect,
        Action onUpgrade,
        Action? onRemove = null)
    {
        var panel = new StackPanel { MinWidth = 220 };
        // The flyout is created before the rows because each row's Click handler captures it in
        // order to hide it.
        var flyout = new Flyout
        {
            Content = panel,
            Placement = FlyoutPlacementMode.Bottom,
            FlyoutPresenterStyle = TightPresenterStyle(),
        };

        // Rows keep the order of roles; nothing is sorted or filtered here.
        foreach (var option in roles)
            panel.Children.Add(RoleRow(option, currentRole, flyout, onSelect, onUpgrade));

        if (onRemove is not null)
        {
            // The divider only separates Remove from role rows, so with an empty roles list the
            // flyout holds just the Remove row, with no leading line.
            if (roles.Count > 0)
                panel.Children.Add(new Border
                {
                    Height = 1,
                    Margin = new(4),
                    Background = (Brush)Application.Current.Resources["IxdalorDividerBrush"],
                });
            panel.Children.Add(RemoveRow(flyout, onRemove));
        }

        return flyout;
    }

    private static Button RoleRow(
        AvailableRole option,
        InviteRole currentRole,
        Flyout flyout,
        Action<InviteRole> onSelect,
        Action onUpgrade)
    {
        var row = new Grid { ColumnSpacing = 8 };
        // The fixed 16-wide first column is kept even when no checkmark is added, so labels line
        // up across checked and unchecked rows.
        row.ColumnDefinitions.Add(new() { Width = new(16) });
        row.ColumnDefinitions.Add(new() { Width = new(1, GridUnitType.Star) });
        // The Auto column holds the Upgrade pill and takes no width on available rows, leaving the
        // star column the rest.
        row.ColumnDefinitions.Add(new() { Width = GridLength.Auto });

        if (option.Role == currentRole)
        {
            var check = new FontIcon
            {
                Glyph = CheckGlyph,
                FontSize = 12,
                Foreground = (Brush)Application.Current.Resources["IxdalorTextPrimaryBrush"],
                VerticalAlignment = VerticalAlignment.Center,
            };
            Grid.SetColumn(check, 0);
            row.Children.Add(check);
        }

        var labels = new StackPanel { Spacing = 2, VerticalAlignment = VerticalAlignment.Center };
        labels.Children.Add(new TextBlock
        {
            Text = option.Role.Label(),
            Style = (Style)Application.Current.Resources["IxdalorLabelMd"],
            Foreground = (Brush)Application.Current.Resources["IxdalorTextPrimaryBrush"],
        });
        labels.Children.Add(new TextBlock
        {
            Text = option.Role.Description(),
            Style = (Style)Application.Current.Resources["IxdalorCaptionMd"],
            Foreground = (Brush)Application.Current.Resources["IxdalorTextMutedBrush"],
            TextWrapping = TextWrapping.Wrap,
        });
        Grid.SetColumn(labels, 1);
        row.Children.Add(labels);

        if (!option.IsAvailable)
        {
            // The pill ignores hit testing so clicks on it reach the enclosing button and take the
            // upgrade path.
            var pill = new UpgradePill
            {
                VerticalAlignment = VerticalAlignment.Top,
                IsHitTestVisible = false,
            };
            Grid.SetColumn(pill, 2);
            row.Children.Add(pill);
        }

        var button = RowButton();
        button.Content = row;
        // The flyout is hidden before the callback runs. Unavailable roles never reach onSelect;
        // they always go to onUpgrade.
        button.Click += (_, _) =>
        {
            flyout.Hide();
            if (option.IsAvailable)
            {
                onSelect(option.Role);
            }
            else
            {
                onUpgrade();
            }
        };
        return button;
    }

    /// <summary>
    /// Uses the same button shell as the role rows, but its content is a horizontal stack of the
    /// close glyph and red Remove text, with no columns to align.
    /// </summary>
    private static Button RemoveRow(Flyout flyout, Action onRemove)
    {
        var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, VerticalAlignment = VerticalAlignment.Center };
        row.Children.Add(new FontIcon
        {
            Glyph = RemoveGlyph,
            FontSize = 12,
            Foreground = (Brush)Application.Current.Resources["IxdalorRed400Brush"],
            VerticalAlignment = VerticalAlignment.Center,
        });
        row.Children.Add(new TextBlock
        {
            Text = "Remove",
            Style = (Style)Application.Current.Resources["IxdalorLabelMd"],
            Foreground = (Brush)Application.Current.Resources["IxdalorRed400Brush"],
            VerticalAlignment = VerticalAlignment.Center,
        });

        var button = RowButton();
        button.Content = row;
        button.Click += (_, _) =>
        {
            flyout.Hide();
            onRemove();
        };
        return button;
    }

    /// <summary>
    /// Transparent, borderless and stretched on both the button and its content, so the click area
    /// spans the flyout width and the role Grid's star column can fill it.
    /// </summary>
    private static Button RowButton() => new()
    {
        Background = new SolidColorBrush(Colors.Transparent),
        BorderThickness = new(0),
        CornerRadius = new(4),
        Padding = new(8, 6, 8, 6),
        HorizontalAlignment = HorizontalAlignment.Stretch,
        HorizontalContentAlignment = HorizontalAlignment.Stretch,
    };

    /// <summary>
    /// A new Style is made per call, not a shared resource. MinWidth 0 removes any presenter
    /// minimum, leaving the panel's 220 as the floor, and MaxWidth 320 caps the presenter so long
    /// descriptions wrap inside it.
    /// </summary>
    private static Style TightPresenterStyle()
    {
        var style = new Style(typeof(FlyoutPresenter));
        style.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(4)));
        style.Setters.Add(new Setter(FrameworkElement.MinWidthProperty, 0.0));
        style.Setters.Add(new Setter(FrameworkElement.MaxWidthProperty, 320.0));
        return style;
    }
}
