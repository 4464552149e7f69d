using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// What a person on a trial needs to know about what they agreed to, for the Team licences
/// section: where the money goes, what it lands on, and what the amount will be.
/// </summary>
/// <param name="NoticeLead">"Trial · 13 days left." The countdown only when there are days left; "Trial." otherwise.</param>
/// <param name="NoticeBody">Who shares the trial, when the first charge happens and what it lands on.</param>
/// <param name="SpendLine">"2 licenses · $0 until 7 Apr · then …" Null when there is no per-person figure.</param>
/// <param name="FirstChargeLine">"First charge 7 Apr to ••••4242." Null without a trial end date.</param>
public sealed record TeamTrialSummary(
    string NoticeLead,
    string NoticeBody,
    string? SpendLine,
    string? FirstChargeLine)
{
    /// <summary>
    /// Null unless the workspace is on a trial <em>and</em> this membership owns the bill.
    /// </summary>
    /// <remarks>
    /// <paramref name="now"/> rather than constructing <c>DateTimeOffset.UtcNow</c> here, so
    /// "13 days left" can't change between renders and this can be tested without a clock.
    /// </remarks>
    public static TeamTrialSummary? Resolve(BillingMembership membership, WorkspacePaymentDetails? cards, DateTimeOffset now)
    {
        var workspace = membership.Workspace;

        // Only the bill owner on a trial gets a summary; anyone else sees no trial notice.
        if (!membership.CanChangeTheBill || !workspace.IsTrialing)
        {
            return null;
        }

        // No end date means no countdown, and a trial already at zero or past its end reads
        // "Trial." rather than "0 days left".
        var left = workspace.TrialEndsAt is { } endsAt
            ? SubscriptionSnapshot.DaysRemaining(endsAt.ToUnixTimeSeconds(), now)
            : (int?)null;
        var countdown = left > 0 ? $"Trial · {BillingCopy.DaysLeft(left.Value)}." : "Trial.";

        var card = cards?.DefaultCard?.DisplayName;
        var count = workspace.LicensesOwned;
        var licences = count == 1 ? "1 license" : $"{count} licenses";
        var perPerson = BillingFormatting.SpendPer(workspace.LicenseSpend);
        var until = workspace.TrialEndsAt is { } ends ? "until " + BillingFormatting.Date(ends) : "until the trial ends";

        var notice = $"Everyone here shares it. Nothing is charged {until}";
        if (perPerson is not null)
        {
            // Each clause exists only with a per-person price, so the sentence never promises a
            // charge it can't size; "goes" and "go" follow the licence count.
            notice += $", when {licences} at {perPerson} {(count == 1 ? "goes" : "go")} to {card ?? "the card on file"}";
        }
        notice += ".";

        string? spend = null;
        if (perPerson is not null)
        {
            // Zero is shown in the spend's own currency, falling back to "usd" when no spend entry
            // exists.
            var currency = workspace.LicenseSpend.FirstOrDefault()?.Currency ?? "usd";
            var forNow = BillingFormatting.Amount(0, currency) + " for now";
            // Without an end date the middle part reads "$0 for now" instead of naming a day.
            var afterwards = workspace.TrialEndsAt is { } endsOn
                ? $"{BillingFormatting.Amount(0, currency)} until {BillingFormatting.DayAndMonth(endsOn)}"
                : forNow;

            spend = $"{licences} · {afterwards} · then {perPerson}";
        }

        string? firstCharge = null;
        if (workspace.TrialEndsAt is { } first)
        {
            var when = "First charge " + BillingFormatting.DayAndMonth(first);
            // The card is named only when one is on file; the date is still given without it.
            firstCharge = card is null ? when : $"{when} to {card}";
        }

        return new TeamTrialSummary(countdown, notice, spend, firstCharge);
    }
}
