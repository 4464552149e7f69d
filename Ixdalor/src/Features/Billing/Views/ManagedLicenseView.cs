/*
 * Builds the page for a person billed through a cloud team: a "Your license" group laid out from
 * ManagedLicenseCopy, then a "Who to ask" group with one row per workspace admin. Each admin row's
 * "Copy email" button passes that admin's email to the caller's onCopyEmail callback, so the
 * copying itself happens outside this view.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Core.Components;
using Ixdalor.Features.Billing.Core;

namespace Ixdalor.Features.Billing.Views;

/// <summary>
/// The page a <see cref="BillingViewModel"/> stands on when the signed-in person bills
/// through a cloud team. Rendered from the Core's <see cref="ManagedLicenseCopy"/>.
/// </summary>
internal static class ManagedLicenseView
{
    public static UIElement Build(BillingMembership membership, Action<string> onCopyEmail)
    {
        var copy = new ManagedLicenseCopy(membership);

        var heading = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        heading.Children.Add(BillingUi.Text(copy.Title, "IxdalorH3", "IxdalorNeutral0Brush"));
        // Status is optional; with none the heading holds only the title, not an empty chip.
        if (copy.Status is { } status)
        {
            heading.Children.Add(BillingUi.Chip(status, BillingTone.Info));
        }

        var licence = new StackPanel { Spacing = 4, Padding = new Microsoft.UI.Xaml.Thickness(16, 12, 16, 12), MinHeight = 64 };
        licence.Children.Add(heading);
        licence.Children.Add(BillingUi.Text(copy.Subtitle, "IxdalorBodyMd", "IxdalorTextSecondaryBrush"));

        var explanation = BillingUi.Text(copy.Explanation, "IxdalorBodyMd", "IxdalorTextSecondaryBrush", wrap: true);
        explanation.Margin = new Microsoft.UI.Xaml.Thickness(16);

        var stack = new StackPanel { Spacing = 16 };
        stack.Children.Add(BillingUi.Group("Your license", [licence, explanation]));

        // "Who to ask" only when there is someone to ask.
        if (membership.Workspace.Admins.Count > 0)
        {
            // One AdminRow per admin, in the order of the Admins list.
            stack.Children.Add(BillingUi.Group(
                "Who to ask",
                [.. membership.Workspace.Admins.Select(admin => AdminRow(admin, onCopyEmail))]));
        }

        return stack;
    }

    internal static UIElement AdminRow(BillingPerson admin, Action<string> onCopyEmail)
    {
        // Columns are avatar (auto), names (star, taking the remaining width) and button (auto);
        // the avatar sets no column and stays in column 0 by default.
        var row = BillingUi.WithColumns(
            new Grid { ColumnSpacing = 10, Padding = new Microsoft.UI.Xaml.Thickness(16, 10, 16, 10) },
            BillingUi.Auto,
            BillingUi.Star,
            BillingUi.Auto);

        var avatar = new AvatarView { AvatarSize = 28, VerticalAlignment = VerticalAlignment.Center };
        // A missing AvatarUrl passes null through the null-conditional call rather than throwing.
        avatar.SetUser(admin.DisplayName, admin.AvatarUrl?.ToString());
        row.Children.Add(avatar);

        var names = new StackPanel { Spacing = 2 };
        names.Children.Add(BillingUi.Text(admin.DisplayName, "IxdalorLabelMd", "IxdalorNeutral0Brush"));
        names.Children.Add(BillingUi.Text($"Workspace admin · {admin.Email}", "IxdalorCaptionMd", "IxdalorTextSecondaryBrush"));
        Grid.SetColumn(names, 1);
        row.Children.Add(names);

        // The lambda captures this row's admin, so each button copies its own admin's email.
        var copy = BillingUi.Button("Copy email", isPrimary: false, () => onCopyEmail(admin.Email));
        Grid.SetColumn(copy, 2);
        row.Children.Add(copy);

        return row;
    }
}
