using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Features.Billing.Core;
using System;
using System.Linq;

namespace Ixdalor.Features.Billing.Views;

/// The Plan page's board branch: the interval choice over one card per visible plan.
/// Every badge, note and ending comes laid out from <see cref="BillingPlanBoard.CardFor"/>;
/// this view only draws it and hands a chosen price back.
internal static class PlanBoardView
{
    public static FrameworkElement Build(BillingPlanBoard board, bool viewerWouldPay,
        Action<BillingInterval> chooseInterval, Action<BillingPlan, BillingPrice> choose)
    {
        var panel = new StackPanel { Spacing = 12 };

        // Only a board priced at both intervals offers the switch.
        if (board.OffersIntervalChoice)
        {
            BillingInterval[] intervals = [BillingInterval.Month, BillingInterval.Year];
            panel.Children.Add(BillingUi.Choices(["Monthly", "Annually"], "Billing period",
                Array.IndexOf(intervals, board.Interval), index => chooseInterval(intervals[index])));
        }

        var plans = board.VisiblePlans;
        var row = new Grid { ColumnSpacing = 12 };
        for (var i = 0; i < plans.Count; i++)
        {
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = BillingUi.Star });
            var card = Card(board.CardFor(plans[i]), plans[i], viewerWouldPay, choose);
            Grid.SetColumn(card, i);
            row.Children.Add(card);
        }
        panel.Children.Add(row);

        return BillingUi.Group("Plans", panel);
    }

    /// The catalog request failed: say so, with a retry.
    public static UIElement Unavailable(BillingViewModel viewModel) =>
        BillingUi.Group("Plans", BillingUi.NoticeRow(
            "Plans couldn't be loaded right now.",
            actionTitle: "Try again",
            action: () => _ = viewModel.RetryCatalogAsync(),
            isWorking: viewModel.IsCatalogLoading,
            iconGlyph: BillingUi.ErrorGlyph));

    private static FrameworkElement Card(PlanCard card, BillingPlan plan, bool viewerWouldPay,
        Action<BillingPlan, BillingPrice> choose)
    {
        var stack = new StackPanel { Spacing = 8, Padding = new Thickness(16) };
        var title = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        title.Children.Add(BillingUi.Text(card.Name, "IxdalorH3", "IxdalorNeutral0Brush"));
        if (card.Badge is { } badge)
            title.Children.Add(BillingUi.Chip(badge, card.IsRecommended ? BillingTone.Info : BillingTone.Neutral));
        stack.Children.Add(title);

        if (card.Price is { } price)
            stack.Children.Add(BillingUi.PriceLabel(price));
        if (card.Footnote is { } footnote)
            stack.Children.Add(BillingUi.Text(footnote, "IxdalorCaptionMd", "IxdalorTextSecondaryBrush", wrap: true));
        foreach (var feature in plan.Features)
            stack.Children.Add(BillingUi.Text("\u2022 " + feature, "IxdalorBodyMd", "IxdalorTextPrimaryBrush", wrap: true));
        if (card.Note is { } note)
            stack.Children.Add(BillingUi.Text(note, "IxdalorCaptionMd", "IxdalorTextSecondaryBrush", wrap: true));

        // A button acts only with a price to choose and a viewer who pays; what the choice costs
        // is shown on the confirmation that follows, from the server's quote.
        Action onChoose = () =>
        {
            if (card.Price is { } chosen) choose(plan, chosen);
        };
        var canChoose = viewerWouldPay && card.Price is not null;
        switch (card.Ending)
        {
            case PlanCardEnding.Statement statement:
                stack.Children.Add(BillingUi.Text(statement.Text, "IxdalorLabelMd", "IxdalorTextSecondaryBrush", wrap: true));
                break;
            case PlanCardEnding.StatementAndButton both:
                stack.Children.Add(BillingUi.Text(both.Text, "IxdalorLabelMd", "IxdalorTextSecondaryBrush", wrap: true));
                stack.Children.Add(BillingUi.Button(both.Title, isPrimary: true, onClick: onChoose, isEnabled: canChoose, selfOnly: false));
                break;
            case PlanCardEnding.Button button:
                stack.Children.Add(BillingUi.Button(button.Title, isPrimary: button.IsEnabled, onClick: onChoose,
                    isEnabled: button.IsEnabled && canChoose, selfOnly: false));
                break;
        }

        return BillingUi.Card(stack);
    }
}
