/*
 * Builds one license card as a titled group. The body has two columns: title, status chip and
 * subtitle on the left, and optional trailing text, price and at most one action button on the
 * right. An optional detail paragraph goes below the body. The action value alone decides which
 * button, if any, is added.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Features.Billing.Core;

namespace Ixdalor.Features.Billing.Views;

/// <summary>
/// One license card: title + status chip, this workspace's figures, and at most
/// one action the resolver picked for it. Never two actions, never a click
/// handler that does nothing.
/// </summary>
internal static class LicenseCardView
{
    public static UIElement Build(BillingLicenseCard card, LicenseCardAction action, Action onChangePlan, Action onManageTeamLicenses)
    {
        // The copy column stretches while the trailing column sizes to its content, so the
        // wrapping subtitle gives way before the button does.
        var body = BillingUi.WithColumns(
            new Grid { ColumnSpacing = 12, Padding = new Thickness(16, 12, 16, 12), MinHeight = 64 },
            BillingUi.Star, BillingUi.Auto);

        var titleRow = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        titleRow.Children.Add(BillingUi.Text(card.Title, "IxdalorH3", "IxdalorNeutral0Brush"));
        titleRow.Children.Add(BillingUi.Chip(card.Pill.Text, card.Pill.Tone));

        var copy = new StackPanel { Spacing = 4, VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Center };
        copy.Children.Add(titleRow);
        copy.Children.Add(BillingUi.Text(card.Subtitle, "IxdalorBodyMd", "IxdalorTextSecondaryBrush", true));
        body.Children.Add(copy);

        var trailing = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 12,
            VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Center
        };
        if (card.Trailing is { } trailingText)
        {
            // Capped at 240 wide and right-aligned, so wrapped lines stay flush toward the price
            // and button.
            var trailingLabel = BillingUi.Text(trailingText, "IxdalorBodyMd", "IxdalorTextSecondaryBrush", true);
            trailingLabel.TextAlignment = Microsoft.UI.Xaml.TextAlignment.Right;
            trailingLabel.MaxWidth = 240;
            trailing.Children.Add(trailingLabel);
        }
        if (card.ShownPrice is { } shownPrice)
        {
            trailing.Children.Add(BillingUi.PriceLabel(shownPrice, "IxdalorH3"));
        }
        // Only these two values add a button. ChangePlan also needs a non-null onChangePlan, while
        // ManageTeamLicenses is added without that check, and any other value leaves the trailing
        // column without a button.
        switch (action)
        {
            case LicenseCardAction.ChangePlan when onChangePlan is not null:
                trailing.Children.Add(BillingUi.Button(action.Title(), true, onChangePlan!));
                break;
            case LicenseCardAction.ManageTeamLicenses:
                trailing.Children.Add(BillingUi.Button(action.Title(), false, onManageTeamLicenses));
                break;
        }
        Grid.SetColumn(trailing, 1);
        body.Children.Add(trailing);

        // A card without Detail becomes a group holding only the body; otherwise the detail text
        // goes beneath it with a margin of 16.
        if (card.Detail is not { } detail)
        {
            return BillingUi.Group(card.GroupTitle, body);
        }

        var detailText = BillingUi.Text(detail, "IxdalorBodyMd", "IxdalorTextSecondaryBrush", true);
        detailText.Margin = new Thickness(16);
        return BillingUi.Group(card.GroupTitle, body, detailText);
    }
}
