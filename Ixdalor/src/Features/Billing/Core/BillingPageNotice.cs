using System.ComponentModel;
using System.Linq;

namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// The one thing the page needs to say under its heading — a payment failure, when it is scheduled
/// and whether it cost the user their access; a cancellation that ends at the period's end rather
/// than now; a plan that has ended.
///
/// Both surfaces read this and nothing else. Each keeps a top banner, because the cost of a miss is
/// too high for the place the user lands to be the only one that says it. And the sidebar's breadcrumb
/// stops where the matter stops, so without a destination here a user with a real problem on their
/// account is marooned inside an app that works everywhere else.
///
/// This is the narrowest of the four cannot-pay states. It applies only to a workspace on a paid plan,
/// so the free and quote-only tenants — which never charge and have nothing pending — get no page
/// notice at all, which is exactly what their page said before there was one.
/// </summary>
public abstract record BillingPageNotice
{
    /// <summary>
    /// A private constructor confines subclasses to the nested records, so the switches below see
    /// every kind of notice that can exist.
    /// </summary>
    BillingPageNotice()
    {
    }

    /// <summary>
    /// What a failed payment does to the user, concretely: when it was, when the next attempt is, when
    /// that attempt is the last one, and how many licenses go down with it, and whether one of them is
    /// this user's own.
    /// </summary>
    public sealed record PaymentFailure(
        string? CardLast4,
        DateTimeOffset FailedAt,
        DateTimeOffset? NextAttemptAt,
        DateTimeOffset? AccessEndsAt,
        int LicensesAtRisk,
        bool IncludesViewersLicense,
        bool CanUpdateCard,
        IReadOnlyList<BillingPerson> Admins);

    public sealed record PaymentFailed(PaymentFailure Failure) : BillingPageNotice;

    public sealed record CanceledAtPeriodEnd(BillingChange.Cancellation Cancellation, bool CanKeep) : BillingPageNotice;

    public sealed record PlanEnded(string? Tier, bool CanChooseAPlan, IReadOnlyList<BillingPerson> Admins) : BillingPageNotice;

    /// <summary>
    /// This workspace is still on a plan, but the user's license belongs to a different subscription
    /// — yesterday's, abandoned at checkout rather than paid for. Nothing can pay that license's way
    /// here, and a new one would be a second charge, so no action is offered; the way out is support.
    /// </summary>
    public sealed record LicenseOnAnotherSubscription(string? WorkspaceTier) : BillingPageNotice;

    /// <summary>
    /// The workspace is on a plan, the user has no license in it, and none of its licenses is theirs
    /// — so buying one would charge for a license the plan should already give them. Neither button
    /// acts on that, and the notice is what says so.
    /// </summary>
    public sealed record NoLicenseOnThePlan(string? WorkspaceTier) : BillingPageNotice;

    public static BillingPageNotice? Resolve(BillingMembership membership, BillingLicenseCard card, int computerCount)
    {
        var workspace = membership.Workspace;

        // The support cases are checked first and win over dunning and cancellation, because no
        // other notice offers this user a way out. Any other support case gives no notice at all.
        if (card is BillingLicenseCard.NeedsSupport needsSupport)
            return needsSupport.Case switch
            {
                SupportCase.LicenseOnAnotherSubscription other => new LicenseOnAnotherSubscription(other.WorkspaceTier),
                SupportCase.NoLicenseOnThePlan noLicense => new NoLicenseOnThePlan(noLicense.WorkspaceTier),
                _ => null
            };

        // Dunning and cancellation notices go only to someone they concern: a holder of a live
        // license, or someone who can assign licenses. Other members of a paid workspace fall
        // through to the plan-ended check.
        if (workspace.IsOnAPlan && (membership.HoldsLiveLicense || membership.CanAssignLicenses))
        {
            // A failed payment outranks a pending cancellation, so a workspace that is both in
            // dunning and canceled shows only the payment failure.
            if (workspace.Dunning is { } dunning)
                return new PaymentFailed(new PaymentFailure(
                    membership.CanChangeTheBill ? dunning.CardLast4 : null,
                    dunning.FailedAt,
                    dunning.NextAttemptAt,
                    dunning.AccessEndsAt,
                    workspace.LicensesInUse,
                    membership.HoldsLiveLicense,
                    membership.CanChangeTheBill,
                    workspace.Admins));

            if (BillingChange.PendingCancellation(membership, computerCount) is { } cancellation)
                return new CanceledAtPeriodEnd(cancellation, membership.CanChangeTheBill);
        }

        // A plan-ended notice needs both an empty license card and an ended plan. A member who
        // still shows a license card gets no notice here.
        if (card is BillingLicenseCard.None && membership.PlanEndedHere)
            return new PlanEnded(membership.License?.Price?.ProductName, membership.CanChangeTheBill, workspace.Admins);

        return null;
    }

    /// <summary>
    /// Only a pending cancellation is a warning. Every other notice reports something already
    /// wrong, so it takes the error tone.
    /// </summary>
    public BillingTone Tone => this is CanceledAtPeriodEnd ? BillingTone.Warning : BillingTone.Error;

    public string Headline => this switch
    {
        PaymentFailed { Failure: var failure } => failure.CanUpdateCard
            ? "We couldn't charge " + (failure.CardLast4 is { } last4 ? "···· " + last4 : "your card") + " on " + BillingFormatting.Date(failure.FailedAt)
            : "A payment for this workspace didn't go through on " + BillingFormatting.Date(failure.FailedAt),
        CanceledAtPeriodEnd cancellation =>
            (cancellation.CanKeep ? "Your" : "This workspace's") + " " +
            (cancellation.Cancellation.IsTrial ? "trial" : "plan") + " is canceled and stops " +
            (cancellation.Cancellation.EndsAt is { } ends ? "on " + BillingFormatting.Date(ends) : cancellation.Cancellation.IsTrial ? "when the trial ends" : "at the end of the period paid for"),
        PlanEnded plan =>
            (plan.Tier is { } tier ? "The " + tier + " plan" : "The plan") + " for this workspace has ended" +
            (plan.CanChooseAPlan ? "" : ", so your license stopped"),
        LicenseOnAnotherSubscription => "Your license isn't on this workspace's current subscription",
        _ => "You don't hold a license on this workspace's plan"
    };

    public string Detail => this switch
    {
        PaymentFailed { Failure: var failure } => PaymentFailedDetail(failure),
        CanceledAtPeriodEnd cancellation => "Until then nothing changes. " + cancellation.Cancellation.Consequences,
        PlanEnded plan => plan.CanChooseAPlan
            ? "Every license here stopped with it, and nobody in this workspace can use Ixdalor until you choose a plan. Free is one of them."
            : "Nothing in this workspace works until it is on a plan again. Ask " + WhoToAsk(plan.Admins) + " to choose one.",
        LicenseOnAnotherSubscription license =>
            "This workspace is " + OnWhichPlan(license.WorkspaceTier) + ", but your license belongs to a different " +
            "subscription, so it isn't covered. Contact support and we'll move your license onto this " +
            "workspace's plan.",
        NoLicenseOnThePlan noLicense =>
            "This workspace is " + OnWhichPlan(noLicense.WorkspaceTier) + ", but none of its licenses is assigned to " +
            "you, and buying one here would charge for a license the plan should already give you. Contact support " +
            "and we'll put one on it for you.",
        _ => ""
    };

    /// <summary>
    /// Where a user who can pay right now goes from here. Null when they cannot: a member who cannot
    /// change the bill is told so on the page rather than handed a door that does not open usefully.
    /// </summary>
    public BillingNoticeAction? Action => this switch
    {
        PaymentFailed { Failure.CanUpdateCard: true } => new BillingNoticeAction(BillingNoticeActionKind.UpdateCard, "Update card"),
        PaymentFailed { Failure: var failure } => CopyFirstAdminsEmail(failure.Admins),
        CanceledAtPeriodEnd { CanKeep: true, Cancellation: var cancellation } =>
            new BillingNoticeAction(BillingNoticeActionKind.KeepPlan, cancellation.IsTrial ? "Keep my trial" : "Keep my plan"),
        // Both: the plan is another subscription's, or the user's own license isn't on it. Either
        // way the support route still leads to why.
        LicenseOnAnotherSubscription or NoLicenseOnThePlan =>
            new BillingNoticeAction(BillingNoticeActionKind.ContactSupport, "Contact support"),
        PlanEnded { CanChooseAPlan: true } => new BillingNoticeAction(BillingNoticeActionKind.SeePlans, "See plans"),
        PlanEnded { Admins: var admins } => CopyFirstAdminsEmail(admins),
        _ => null
    };

    /// <summary>
    /// What one retry means for this workspace, in a specific.
    ///
    /// A member who cannot change the bill learned twice that it was not theirs to fix — once up in the
    /// page's notice, once down on the retry button. Saying so once, and saying who does have the
    /// authority, is the whole of what this does about that.
    /// </summary>
    static string PaymentFailedDetail(PaymentFailure failure)
    {
        var details = new List<string>();

        if (failure.NextAttemptAt is { } next)
            details.Add("We'll try again on " + BillingFormatting.Date(next) + ".");

        if (failure.AccessEndsAt is { } ends)
        {
            // For example, 1 gives "the license" and 3 gives "all 3 licenses". A count of zero
            // would read "all 0 licenses".
            var scope = failure.LicensesAtRisk == 1
                ? "the license"
                : "all " + failure.LicensesAtRisk + " licenses";

            // With no retry scheduled, the wording points at fixing the payment instead of "fails
            // again".
            var timing = failure.NextAttemptAt is null ? "If the payment isn't fixed" : "If it fails again";

            var who = failure.IncludesViewersLicense ? " — including yours" : "";

            details.Add(timing + ", " + scope + " in this workspace stop working on " + BillingFormatting.Date(ends) + who + ".");
        }

        // A member who cannot change the bill always ends with who to ask, even when no dates are
        // known. That also keeps the empty-details fallback from telling them to update the card.
        if (!failure.CanUpdateCard)
        {
            details.Add("Ask " + WhoToAsk(failure.Admins) + " to update the card.");

            return string.Join(" ", details);
        }

        // Someone who can update the card but has no retry date and no end date still gets a
        // sentence, so Detail is never empty for a payment failure.
        return details.Count > 0
            ? string.Join(" ", details)
            : "Update the card to keep this workspace working.";
    }

    static string OnWhichPlan(string? tier) => tier is null ? "on a plan" : "on the " + tier + " plan";

    /// <summary>
    /// An empty admin list falls back to a generic phrase, so the sentence never names nobody.
    /// </summary>
    static string WhoToAsk(IReadOnlyList<BillingPerson> admins) =>
        admins.Count == 0 ? "whoever runs this workspace" : BillingCopy.List(admins.Select(admin => admin.DisplayName).ToList());

    static BillingNoticeAction? CopyFirstAdminsEmail(IReadOnlyList<BillingPerson> admins)
    {
        // Only the first admin's email is offered. A missing or empty email gives no action rather
        // than a copy button with nothing to copy.
        var email = admins.FirstOrDefault()?.Email;

        return email is { Length: > 0 } ? new BillingNoticeAction(BillingNoticeActionKind.CopyEmail, "Copy admin's email", false, email) : null;
    }
}
