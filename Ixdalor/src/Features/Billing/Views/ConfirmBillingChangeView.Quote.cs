using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Features.Billing.Core;

namespace Ixdalor.Features.Billing.Views;

internal sealed partial class ConfirmBillingChangeView
{
    /// <summary>
    /// What the change costs, exactly as the server quoted it: due today, any credit and
    /// discount it counted, and when and how the rest is billed. No quote, no figures: a
    /// failed quote is reported by the retry row beneath.
    /// </summary>
    private UIElement? QuoteSection()
    {
        var viewModel = _viewModel;
        if (viewModel.IsQuoting)
            return BillingUi.Card(new StackPanel { Padding = new Thickness(14), Children = { Working("Working out the price…") } });
        if (viewModel.Quote is not { } quote)
            return null;

        var stack = new StackPanel { Spacing = 10, Padding = new Thickness(14) };
        if (TrialPurchaseLine(quote) is { } trialLine)
            stack.Children.Add(BillingUi.Text(trialLine, "IxdalorBodyMd", "IxdalorTextPrimaryBrush", wrap: true));
        stack.Children.Add(AmountRow("Due today", BillingFormatting.Amount(quote.DueTodayCents, quote.Currency), isLead: true));
        if (quote.ProrationCreditCents > 0)
            stack.Children.Add(AmountRow("Credit for unused time", "−" + BillingFormatting.Amount(quote.ProrationCreditCents, quote.Currency)));
        if (viewModel.DiscountSummary is { } discount)
            stack.Children.Add(BillingUi.Text(discount, "IxdalorBodyMd", "IxdalorStatusInfoTextBrush", wrap: true));
        if (QuoteFooter(quote, duringTrial: quote.TrialEndsAt is not null) is { } footer)
            stack.Children.Add(BillingUi.Text(footer, "IxdalorCaptionMd", "IxdalorTextSecondaryBrush", wrap: true));
        return BillingUi.Card(stack);
    }
}
