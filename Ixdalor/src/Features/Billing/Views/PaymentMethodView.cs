using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Features.Billing.Core;

namespace Ixdalor.Features.Billing.Views;

/// <summary>
/// The payment-method group on the Billing page: the expiring-card warning, the
/// card-setup notices, and the cards on file (<see cref="BillingViewModel.PaymentDetails"/>)
/// with their expiry, default marker, and the add-a-card action.
/// </summary>
internal static class PaymentMethodView
{
    /// <summary>
    /// Order of the stack: expiring-card warning, then card-setup notices, then the payment-method
    /// group. Removal is handed back to the caller through onRemove rather than performed here.
    /// </summary>
    public static UIElement Build(BillingViewModel viewModel, Action<BillingPaymentMethod> onRemove)
    {
        var stack = new StackPanel { Spacing = 8 };

        if (viewModel.ExpiringCardNotice is { } warning)
        {
            stack.Children.Add(BillingUi.NoticeRow(warning, iconGlyph: "\uE7BA"));
        }

        foreach (var notice in CardSetupNotices.Build(viewModel))
        {
            stack.Children.Add(notice);
        }

        if (viewModel.PaymentDetails is not { } details)
        {
            // One honest row in place of the list while it loads or fails — never an
            // empty group and never a "No card" that isn't true. A failed load carries
            // its own retry, so it is never a dead end.
            var status = viewModel.PaymentDetailsFailed
                ? BillingUi.Row(
                    BillingUi.Text("Couldn't load the cards on file.", "IxdalorBodyMd", "IxdalorTextSecondaryBrush"),
                    BillingUi.LinkButton("Try again", () => viewModel.RetryPaymentDetailsAsync()))
                : BillingUi.Row("Loading cards…", null, BillingUi.Spinner());
            stack.Children.Add(BillingUi.Group("Payment method", [status]));
        }
        else
        {
            stack.Children.Add(BillingUi.Group(
                "Payment method",
                [.. Loaded(viewModel, details, onRemove)]));
        }

        return stack;
    }

    /// <summary>The group's rows once the cards are on screen.</summary>
    private static IEnumerable<UIElement> Loaded(BillingViewModel viewModel, WorkspacePaymentDetails details, Action<BillingPaymentMethod> onRemove)
    {
        if (details.Cards.Count == 0)
        {
            yield return BillingUi.Row("No card on file", viewModel.NoCardOnFileDetail);
        }

        foreach (var card in details.Cards)
        {
            yield return CardRow(viewModel, card, onRemove);
        }

        // There are cards but none is the default; the group says so rather than
        // leaving it unexplained.
        if (details.Cards.Count > 0 && details.DefaultCard is null)
        {
            yield return BillingUi.Row("No card is set as default", "Pick the one this workspace should be charged.");
        }

        // Who the cards are billed to — only the parts that are set, so a name alone or a
        // bare email reads as it is rather than trailing a dangling separator.
        var billedTo = string.Join(" · ", new[] { details.BilledToName, details.BilledToEmail }.Where(part => !string.IsNullOrEmpty(part)));
        // Both parts unset leaves an empty string, so the "Billed to" row is left out entirely.
        if (billedTo.Length > 0)
        {
            yield return BillingUi.Row("Billed to", billedTo);
        }

        yield return AddCardRow(viewModel);
    }

    /// <summary>
    /// One card's row. The busy state is a progress ring where the badge or the
    /// "Make default" link goes, with "Make default" and "Remove" switched off for the
    /// request's lifetime either way — Core owns which card that is (see
    /// <see cref="BillingViewModel.BusyPaymentMethodId"/>).
    /// </summary>
    private static UIElement CardRow(BillingViewModel viewModel, BillingPaymentMethod card, Action<BillingPaymentMethod> onRemove)
    {
        // Despite its name, this is true when no card request is in flight, and it is used as the
        // enabled flag below. While any card is busy, every row's "Make default" and "Remove" are
        // disabled, not only the busy card's.
        var busy = viewModel.BusyPaymentMethodId is null;

        var badge = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 12 };
        // The spinner takes priority over the Default chip, so the default card also shows
        // progress while its own request runs.
        if (viewModel.BusyPaymentMethodId == card.Id)
        {
            badge.Children.Add(BillingUi.Spinner());
        }
        else if (card.IsDefault)
        {
            badge.Children.Add(BillingUi.Chip("Default", BillingTone.Neutral));
        }
        else
        {
            badge.Children.Add(BillingUi.LinkButton("Make default", () => viewModel.MakeDefaultAsync(card), isEnabled: busy));
        }

        // A non-null refusal both disables "Remove" and is shown as a third line under the expiry,
        // so the disabled link is always explained. The subscription is null when nothing is
        // selected.
        var removalRefusal = card.RemovalRefusal(viewModel.Selection?.Workspace.Subscription);
        badge.Children.Add(BillingUi.LinkButton("Remove", () => onRemove(card), brush: "IxdalorTextSecondaryBrush", isEnabled: busy && removalRefusal is null));

        return removalRefusal is null
            ? BillingUi.Row(card.DisplayName, ExpirySubtitle(card), badge)
            : BillingUi.Row(new StackPanel
            {
                Spacing = 3,
                VerticalAlignment = VerticalAlignment.Center,
                Children =
                {
                    BillingUi.Text(card.DisplayName, "IxdalorLabelMd", "IxdalorNeutral0Brush"),
                    BillingUi.Text(ExpirySubtitle(card), "IxdalorCaptionMd", "IxdalorTextSecondaryBrush", wrap: true),
                    BillingUi.Text(removalRefusal, "IxdalorCaptionMd", "IxdalorTextMutedBrush", wrap: true),
                },
            }, badge);
    }

    /// <summary>
    /// Evaluated against the current time on each build, so the wording only changes when the view
    /// is rebuilt.
    /// </summary>
    private static string ExpirySubtitle(BillingPaymentMethod card) => card.Expiry(DateTimeOffset.Now) switch
    {
        CardExpiry.ExpiringSoon => $"Expires {card.DisplayExpiry} — within the month",
        CardExpiry.Expired => $"Expired {card.DisplayExpiry}",
        _ => $"Expires {card.DisplayExpiry}",
    };

    /// <summary>
    /// Add-a-card. While a card setup is open the button becomes a spinner rather than
    /// merely disabling (a dead button reads as a broken one).
    /// </summary>
    private static UIElement AddCardRow(BillingViewModel viewModel)
    {
        // The action is a spinner for the whole time a card setup is open, so a second setup can't
        // be started from this row.
        UIElement action = viewModel.IsCardSetupBusy
            ? BillingUi.Spinner()
            : BillingUi.Button("Add a card", isPrimary: true, () => viewModel.AddCardAsync());

        return BillingUi.Row(BillingUi.Text(
            "Ixdalor never sees your card number — Stripe collects it.",
            "IxdalorBodyMd",
            "IxdalorTextSecondaryBrush",
            wrap: true), (FrameworkElement)action);
    }
}

/// <summary>
/// The card-setup notices under the payment-method header.
/// </summary>
internal static class CardSetupNotices
{
    private const string BrowserGlyph = "\uE774";

    /// <returns>The error notice and/or the finishing-setup banner, in that order.</returns>
    public static IEnumerable<UIElement> Build(BillingViewModel viewModel)
    {
        // The last card-setup failure, as a warning.
        if (viewModel.PaymentMethodError is { } error)
        {
            yield return BillingUi.NoticeRow(error, iconGlyph: "\uE783");
        }

        // While a browser handoff is out: "Reopen" brings the handoff back to the
        // front, and "Done" dismisses it.
        if (viewModel.PendingCardSetup is not null)
        {
            yield return BillingUi.NoticeRow(
                "Finish adding your card in your browser. It'll appear here when you're done.",
                actionTitle: "Reopen",
                action: viewModel.ResumeCardSetup,
                isWorking: viewModel.IsCardSetupBusy,
                secondaryActionTitle: "Done",
                secondaryAction: () => viewModel.DismissCardSetupAsync(),
                iconGlyph: BrowserGlyph);
        }
    }
}
