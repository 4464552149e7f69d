/*
 * Builds, in code, the rows of the dialog's viewer list: an uppercase section header, and for each
 * user a three-column row with an avatar, the name and email, and trailing controls. The trailing
 * column holds either the role label with an options menu or, when the view model's
 * ConfirmingRemovalId matches the user, Remove and Cancel buttons. The menu and buttons act only
 * through the view model: picking a different role calls UpdateRoleAsync, and choosing remove sets
 * ConfirmingRemovalId. The Remove button calls RemoveInviteAsync, and Cancel clears the Id.
 * Because the dialog rebuilds every row when ConfirmingRemovalId changes, that rebuild is how a
 * row switches between the two modes.
 */
using System.Collections.Generic;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Core.Components;
using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Invites;

/// <summary>
/// Row-builders for the viewer panel: section header, a user row with
/// change-role / remove controls, and in-place removal confirmation.
/// </summary>
internal static class InviteViewerRows
{
    /// <summary>
    /// Icon glyph shown on the menu trigger button.
    /// </summary>
    private const string EllipsisGlyph = "\uE712";

    /// <summary>
    /// The header text is uppercased with the invariant culture, so the result does not depend on
    /// the user's locale.
    /// </summary>
    public static TextBlock SectionHeader(string title) => new()
    {
        Text = title.ToUpperInvariant(),
        Style = (Style)Application.Current.Resources["IxdalorLabelXsBold"],
        Foreground = (Brush)Application.Current.Resources["IxdalorTextMutedBrush"],
        Margin = new Thickness(0, 8, 0, 0),
    };

    public static FrameworkElement Row(InviteViewModel vm, InvitedUser user, IReadOnlyList<AvailableRole> availableRoles)
    {
        // The columns are an auto-width avatar, a star column that takes the remaining width for
        // name and email, and auto-width trailing controls.
        var grid = new Grid { ColumnSpacing = 8, Padding = new Thickness(0, 2, 0, 2) };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var avatar = new AvatarView { AvatarSize = 28, VerticalAlignment = VerticalAlignment.Center };
        // When DisplayName is empty, the email is passed to the avatar instead.
        avatar.SetUser(user.DisplayName.Length == 0 ? user.PrimaryEmail : user.DisplayName, user.ProfilePictureUrl);
        Grid.SetColumn(avatar, 0);
        grid.Children.Add(avatar);

        var info = new StackPanel { Spacing = 1, VerticalAlignment = VerticalAlignment.Center };
        // Without a display name only the email line appears, and it takes the primary brush
        // instead of the muted one so it reads as the main line.
        if (user.DisplayName.Length > 0)
        {
            info.Children.Add(new TextBlock
            {
                Text = user.DisplayName,
                Style = (Style)Application.Current.Resources["IxdalorLabelMd"],
                Foreground = (Brush)Application.Current.Resources["IxdalorTextPrimaryBrush"],
                TextTrimming = TextTrimming.CharacterEllipsis,
            });
        }
        info.Children.Add(new TextBlock
        {
            Text = user.PrimaryEmail,
            Style = (Style)Application.Current.Resources["IxdalorCaptionMd"],
            Foreground = (Brush)Application.Current.Resources[user.DisplayName.Length == 0 ? "IxdalorTextPrimaryBrush" : "IxdalorTextMutedBrush"],
            TextTrimming = TextTrimming.CharacterEllipsis,
        });
        Grid.SetColumn(info, 1);
        grid.Children.Add(info);

        // The row's mode is fixed at build time, so switching modes needs a full re-render from
        // the dialog.
        FrameworkElement trailing = vm.ConfirmingRemovalId == user.Id
            ? ConfirmRemovalControls(vm, user)
            : RoleAndMenu(vm, user, availableRoles);
        Grid.SetColumn(trailing, 2);
        grid.Children.Add(trailing);

        return grid;
    }

    private static FrameworkElement RoleAndMenu(InviteViewModel vm, InvitedUser user, IReadOnlyList<AvailableRole> availableRoles)
    {
        var panel = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 4,
            VerticalAlignment = VerticalAlignment.Center,
        };

        panel.Children.Add(new TextBlock
        {
            Text = user.Role.Label(),
            Style = (Style)Application.Current.Resources["IxdalorCaptionMd"],
            Foreground = (Brush)Application.Current.Resources["IxdalorTextSecondaryBrush"],
            VerticalAlignment = VerticalAlignment.Center,
        });

        // Users flagged DisableEdit, and rows given no roles (the owner and parent viewers), get
        // only the label with no menu.
        if (user.DisableEdit || availableRoles.Count == 0)
        {
            return panel;
        }

        // Pending rows can't be edited until accepted.
        var menu = RolePickerFlyout.Build(
            user.IsPending ? System.Array.Empty<AvailableRole>() : availableRoles,
            user.Role,
            role =>
            {
                // Picking the current role does nothing; any other role starts UpdateRoleAsync
                // without waiting for it.
                if (role != user.Role) _ = vm.UpdateRoleAsync(user.Id, role);
            },
            onUpgrade: () => UpgradeRouter.OpenBilling(UpgradeRouter.Source.EnhancedPermissions),
            onRemove: () => vm.ConfirmingRemovalId = user.Id);

        var trigger = new Button
        {
            Background = new SolidColorBrush(Colors.Transparent),
            BorderThickness = new Thickness(0),
            Padding = new Thickness(4),
            VerticalAlignment = VerticalAlignment.Center,
            Flyout = menu,
            Content = new FontIcon
            {
                Glyph = EllipsisGlyph,
                FontSize = 14,
                Foreground = (Brush)Application.Current.Resources["IxdalorTextMutedBrush"],
            },
        };
        panel.Children.Add(trigger);

        return panel;
    }

    private static FrameworkElement ConfirmRemovalControls(InviteViewModel vm, InvitedUser user)
    {
        var panel = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            VerticalAlignment = VerticalAlignment.Center,
        };

        var removeButton = new Button
        {
            Content = "Remove",
            Height = 28,
            Padding = new Thickness(12, 0, 12, 0),
            CornerRadius = new CornerRadius(6),
            BorderThickness = new Thickness(0),
            Background = (Brush)Application.Current.Resources["IxdalorRed400Brush"],
            Foreground = (Brush)Application.Current.Resources["IxdalorNeutral0Brush"],
        };
        // The returned task is discarded, so the click handler finishes at once.
        removeButton.Click += (_, _) => vm.RemoveInviteAsync(user.Id, user.IsPending);

        var cancel = new Button
        {
            Content = "Cancel",
            Height = 28,
            Padding = new Thickness(12, 0, 12, 0),
            CornerRadius = new CornerRadius(6),
        };
        // Clearing the Id returns the row to its role label and menu on the next render.
        cancel.Click += (_, _) => vm.ConfirmingRemovalId = null;

        panel.Children.Add(removeButton);
        panel.Children.Add(cancel);
        return panel;
    }
}
