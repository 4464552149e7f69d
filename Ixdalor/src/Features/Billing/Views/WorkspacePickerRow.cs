/*
 * Builds one selectable workspace row for the picker's flyout list. It has the workspace tile, its
 * name with an optional chip, a subtitle, an optional license summary and a checkmark for the
 * selected row. All of it is wrapped in a row button that runs the given selection action.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Features.Billing.Core;

namespace Ixdalor.Features.Billing.Views;

/// <summary>The workspace rows inside the picker's opened list.</summary>
internal static class WorkspacePickerRow
{
    public static UIElement Build(BillingWorkspaceRow row, Action onSelect)
    {
        // The last column is a fixed 14 wide rather than Auto. This keeps every row's layout the
        // same whether or not it shows the checkmark.
        var grid = BillingUi.WithColumns(
            new Grid { ColumnSpacing = 12, Padding = new Thickness(16, 10, 16, 10) },
            BillingUi.Auto, BillingUi.Star, BillingUi.Auto, new GridLength(14));

        grid.Children.Add(WorkspaceTile.Build(row.Workspace.DisplayName, row.Workspace.LogoUrl, size: 28));

        var info = new StackPanel { Spacing = 3 };
        // A row has at most one chip. When Chip is null, an empty array is passed so no chips are
        // drawn.
        info.Children.Add(BillingUi.NameWithChips(
            row.Workspace.DisplayName, "IxdalorLabelMd",
            row.Chip is { } chip ? new[] { chip } : Array.Empty<string>()));
        info.Children.Add(BillingUi.Text(row.Subtitle, "IxdalorCaptionMd", "IxdalorTextSecondaryBrush"));
        Grid.SetColumn(info, 1);
        grid.Children.Add(info);

        // Rows without RowText leave the license column empty.
        if (row.LicenseSummary.RowText is { } licenseText)
        {
            var license = BillingUi.Text(
                licenseText, "IxdalorLabelSm",
                row.LicenseSummary.IsWarning ? "IxdalorStatusWarningTextBrush" : "IxdalorTextPrimaryBrush");
            Grid.SetColumn(license, 2);
            grid.Children.Add(license);
        }

        if (row.IsSelected)
        {
            var checkmark = BillingUi.Icon("\uE73E", "IxdalorBlue300Brush", fontSize: 12);
            Grid.SetColumn(checkmark, 3);
            grid.Children.Add(checkmark);
        }

        // The display name and the selected state are passed on to the shared row button along
        // with the click action.
        return BillingUi.RowButton(grid, row.Workspace.DisplayName, onSelect, row.IsSelected);
    }
}
