using AllocationStatus = Ixdalor.Core.Subscription.SubscriptionStatus;
namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// How one member's license in this workspace reads on the billing page.
/// Resolved from the membership's license standing.
/// </summary>
public abstract record BillingLicenseCard
{
    private BillingLicenseCard() { }

    public static BillingLicenseCard Resolve(
        BillingMembership membership,
        WorkspacePaymentDetails? cards,
        DateTimeOffset now)
    {
        // A support case short-circuits everything, even when a priced license is present.
        if (membership.SupportCase is { } broken)
        {
            return new NeedsSupport(broken);
        }

        // A license without a price is treated like no license at all; the tier, renewal date and
        // shown price all come from the price.
        if (membership.License is not { Price: { } price } license)
        {
            return NoLicense(membership, now);
        }

        var tier = price.ProductName;
        var paidBy = membership.IsPaidForByWorkspace ? membership.Workspace.DisplayName : null;
        var subscription = membership.Workspace.Subscription;
        var renewsAt = subscription?.CurrentPeriodEnd(price.Id);

        // Order matters: dunning wins over cancellation and trial, so a past-due workspace always
        // reads as past due. The license's own WorksUntil takes precedence over the workspace-wide
        // access end.
        if (membership.Workspace.Dunning is { } dunning)
        {
            return new PastDue(tier, paidBy, license.WorksUntil ?? dunning.AccessEndsAt);
        }

        // Cancellation is checked before the trial, so a trial on a subscription set to cancel
        // reads as canceled. With no CancelAt the period end for this price stands in, and both
        // may be null.
        if (subscription?.CancelsAtPeriodEnd == true)
        {
            return new Canceled(tier, subscription.CancelAt ?? renewsAt, price);
        }

        // Both the remaining days and the trial end must be known; a trial missing either falls
        // through to the status check.
        if (license.TrialDaysRemaining(now) is { } days && license.TrialEnd is { } trialEnds)
        {
            return new Trialing(tier, days, trialEnds, TrialPaymentFor(membership, cards));
        }

        // Any status other than Active, including one left after a trial, lands on the no-license
        // card, which keeps the trial end date only when the trial has ended.
        if (license.Status != AllocationStatus.Active)
        {
            return NoLicense(membership, now);
        }

        // A price is shown only to a member who pays for themselves; when the workspace pays, the
        // payer's name is shown instead.
        return new Active(
            Tier: tier,
            RenewsAt: renewsAt,
            Price: paidBy is null ? price : null,
            PaidBy: paidBy);
    }

    /// <summary>
    /// Whose card the end-of-trial choice points at, and whether there's one to point
    /// at at all. A member who can't change the bill sees who pays instead.
    /// </summary>
    private static TrialPayment TrialPaymentFor(
        BillingMembership membership,
        WorkspacePaymentDetails? cards)
    {
        // This check comes before the card lookup, so a member who can't change the bill never
        // sees card details, even when cards are passed.
        if (!membership.CanChangeTheBill)
        {
            return new TrialPayment.PaidBy(membership.TrialPayer);
        }

        if (cards?.DefaultCard is { } card)
        {
            return new TrialPayment.Card(card.DisplayName);
        }

        // A card on file that isn't the default is told apart from having no card at all; a null
        // cards value counts as no card.
        return cards?.HasCardOnFile == true ? new TrialPayment.NoDefaultCard() : new TrialPayment.NoCard();
    }

    private static BillingLicenseCard NoLicense(
        BillingMembership membership,
        DateTimeOffset now) =>
        new None(membership.License?.DidTrialEnd(now) == true ? membership.License.TrialEnd : null);

    /// <summary>
    /// Whether the page should offer a plan choice — during this member's own trial or
    /// with no license at all. A trial somebody else runs isn't a choice this member misses.
    /// </summary>
    public bool InvitesAPlanChoice =>
        this is Trialing { Payment: not TrialPayment.PaidBy } or None;

    /// <summary>Whether "Change plan" applies — only on a license you're working under.</summary>
    public bool OffersPlanChange =>
        this is Active;

    /// <summary>Whether the trial converts when it ends.</summary>
    public bool TrialConvertsAtEnd =>
        this is Trialing { Payment: { } payment } && payment.ConvertsAtEnd;

    /// <summary>The one move offered over this member's plan, if any.</summary>
    public LicenseCardAction ActionFor(BillingMembership membership, bool hasDefaultCard)
    {
        // Without permission to offer a plan change nothing is offered, whatever the card state.
        if (!membership.CanOfferPlanChange)
        {
            return LicenseCardAction.None;
        }

        // A lone license can only be changed; with other team licenses the move becomes managing
        // them, and it applies to an active license or a trial, including one someone else pays
        // for.
        if (!membership.HasOtherTeamLicenses)
        {
            return OffersPlanChange ? LicenseCardAction.ChangePlan : LicenseCardAction.None;
        }

        return this is Active or Trialing && membership.CanManageTeamLicenses(hasDefaultCard)
            ? LicenseCardAction.ManageTeamLicenses
            : LicenseCardAction.None;
    }

    /// <summary>The plan's own name, or what stands in for it.</summary>
    public string Title => this switch
    {
        Active a => a.Tier,
        Trialing t => t.Tier,
        PastDue p => p.Tier,
        Canceled c => c.Tier,
        NeedsSupport { Case: SupportCase.LicenseOnAnotherSubscription } => "Your license",
        _ => "No license here",
    };

    /// <summary>
    /// A trial paid by someone else shows a plain "Trial" rather than a day count, since the
    /// countdown isn't this member's to act on.
    /// </summary>
    public BillingStatusPill Pill => this switch
    {
        Active => new BillingStatusPill("Active", BillingTone.Info),
        Trialing { Payment: TrialPayment.PaidBy } => new BillingStatusPill("Trial", BillingTone.Info),
        Trialing t => new BillingStatusPill(BillingCopy.DaysLeft(t.DaysRemaining), BillingTone.Info),
        PastDue => new BillingStatusPill("Past due", BillingTone.Error),
        Canceled => new BillingStatusPill("Canceled", BillingTone.Warning),
        NeedsSupport => new BillingStatusPill("Needs support", BillingTone.Warning),
        _ => new BillingStatusPill("Inactive", BillingTone.Neutral),
    };

    /// <summary>
    /// Trial arms are ordered from most to least specific; the last Trialing arm catches NoCard.
    /// </summary>
    public string? Subtitle => this switch
    {
        Active a => JoinParts(a.PaidBy is null ? null : $"Paid by {a.PaidBy}", a.RenewsAt is { } renews
            ? "Renews " + BillingFormatting.Date(renews)
            : null),

        Trialing { Payment: TrialPayment.Card { Name: var name } } t =>
            "Ends " + BillingFormatting.Date(t.EndsAt) + " · " + name,
        Trialing { Payment: TrialPayment.NoDefaultCard } t =>
            "Ends " + BillingFormatting.Date(t.EndsAt) + " · No card set as default",
        Trialing { Payment: TrialPayment.PaidBy { Payer: var payer } } t =>
            BillingCopy.PartOfTrial(payer, t.EndsAt),
        Trialing t => "Ends " + BillingFormatting.Date(t.EndsAt) + " · No card on file",

        PastDue p => JoinParts(p.PaidBy is null ? null : $"Paid by {p.PaidBy}", p.WorksUntil is { } until
            ? "Works until " + BillingFormatting.Date(until)
            : null),

        Canceled { PaidThrough: { } through } => "Paid through " + BillingFormatting.Date(through)
                                              + " · will not renew",
        Canceled => "Will not renew",

        NeedsSupport { Case: SupportCase.LicenseOnAnotherSubscription } =>
            "Your license belongs to a subscription this workspace is no longer on",
        NeedsSupport => "This workspace is on a plan, but no license on it is assigned to you",

        None { TrialEndedAt: { } endedAt } => "Your trial here ended " + BillingFormatting.Date(endedAt),
        _ => "You haven't assigned yourself a license",
    };

    /// <summary>A closing line for a trial with no default card to fall back on.</summary>
    public string? Trailing =>
        this is Trialing { Payment: TrialPayment.NoCard or TrialPayment.NoDefaultCard } trialing
            ? "Pick a plan to keep working after " + BillingFormatting.DayAndMonth(trialing.EndsAt)
            : null;

    /// <summary>The block's caption — whose license it is, not just what it is.</summary>
    public string GroupTitle => this is not Trialing { Payment: TrialPayment.PaidBy }
        ? "Your license in this workspace"
        : "Your license";

    /// <summary>A second line for the block, when its caption and subtitle can't carry it.</summary>
    public string? Detail =>
        this is Trialing { Payment: TrialPayment.PaidBy { Payer: var payer } }
            ? BillingCopy.PaidByOthersTrial(payer)
            : null;

    /// <summary>The price to show, where there's one.</summary>
    public BillingPrice? ShownPrice => this switch
    {
        Active a => a.Price,
        Canceled c => c.Price,
        _ => null,
    };

    /// <summary>
    /// Null parts are dropped before joining, so an Active card with neither payer nor renewal date
    /// yields an empty string, not null. For example ("Paid by Acme", null) gives "Paid by Acme".
    /// </summary>
    private static string? JoinParts(params string?[] parts) =>
        string.Join(" · ", parts.Where(part => part is not null));

    public sealed record Active(string Tier, DateTimeOffset? RenewsAt, BillingPrice? Price, string? PaidBy)
        : BillingLicenseCard;

    /// <summary>
    /// A trial on this workspace. When <see cref="Payment"/> is
    /// <see cref="TrialPayment.PaidBy"/> it's someone else's bill — what the member
    /// sees here is a plan choice that was already made for them, not one they
    /// have to make.
    /// </summary>
    public sealed record Trialing(string Tier, int DaysRemaining, DateTimeOffset EndsAt, TrialPayment Payment)
        : BillingLicenseCard;

    /// <summary>
    /// WorksUntil may still be null when neither the license nor the dunning gives an access end.
    /// </summary>
    public sealed record PastDue(string Tier, string? PaidBy, DateTimeOffset? WorksUntil) : BillingLicenseCard;

    public sealed record Canceled(string Tier, DateTimeOffset? PaidThrough, BillingPrice Price)
        : BillingLicenseCard;

    /// <summary>
    /// TrialEndedAt is set only when the member's trial has ended; otherwise the subtitle says no
    /// license was assigned.
    /// </summary>
    public sealed record None(DateTimeOffset? TrialEndedAt) : BillingLicenseCard;

    /// <summary>A data state the page will not interpret a second time — it points at support instead.</summary>
    public sealed record NeedsSupport(SupportCase Case) : BillingLicenseCard;
}
