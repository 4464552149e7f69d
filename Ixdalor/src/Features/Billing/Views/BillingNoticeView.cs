using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Features.Billing.Core;

namespace Ixdalor.Features.Billing.Views;

/// <summary>
/// Renders one <see cref="BillingPageNotice"/> from the Core. The notice decides
/// what to say and which action it offers; this view decides how it looks and
/// carries the action out.
/// </summary>
internal static class BillingNoticeView
{
    /// <summary>One callback per action kind, so a notice never names a feature from the Core.</summary>
    public sealed record Actions(
        Action? UpdateCard = null,
        Action? KeepPlan = null,
        Action<string>? CopyEmail = null,
        Action? SeePlans = null,
        Action? ContactSupport = null);

    /// <summary>
    /// Builds the notice's bar: headline and detail as wrapped copy, plus at most one action
    /// button. A notice whose action has no matching callback still renders, just without a button.
    /// </summary>
    public static UIElement Build(BillingPageNotice notice, Actions actions)
    {
        var copy = new StackPanel { Spacing = 4 };
        copy.Children.Add(BillingUi.Text(notice.Headline, "IxdalorBodyMdBold", "IxdalorNeutral0Brush", wrap: true));
        copy.Children.Add(BillingUi.Text(notice.Detail, "IxdalorBodyMd", "IxdalorTextPrimaryBrush", wrap: true));

        Button? action = null;
        // Both conditions must hold; a requested action the page can't carry out yields no button
        // rather than a dead one.
        if (notice.Action is { } requested && Perform(requested, actions) is { } perform)
        {
            action = BillingUi.Button(requested.Title, requested.IsPrimary, perform, true);

            // Top-align the button against the copy's first line rather than letting
            // it dangle beside two lines of copy.
            action.VerticalAlignment = VerticalAlignment.Top;
        }

        // The payment-failed notice gets its own glyph; every other notice shares the second one.
        var icon = notice is BillingPageNotice.PaymentFailed ? "\uE783" : "\uE7BA";
        return BillingUi.Notice(notice.Tone, icon, copy, action);
    }

    /// <summary>
    /// The callback an action calls — or <see langword="null"/> when the page was
    /// handed no way to carry it out, and the notice's bar then renders none rather
    /// than a live button that does nothing.
    /// </summary>
    private static Action? Perform(BillingNoticeAction action, Actions actions) => action.Kind switch
    {
        BillingNoticeActionKind.UpdateCard => actions.UpdateCard,
        BillingNoticeActionKind.KeepPlan => actions.KeepPlan,
        BillingNoticeActionKind.SeePlans => actions.SeePlans,
        BillingNoticeActionKind.ContactSupport => actions.ContactSupport,
        BillingNoticeActionKind.CopyEmail when actions.CopyEmail is { } copy && action.Email is { } email => () => copy(email),
        _ => null,
    };
}
