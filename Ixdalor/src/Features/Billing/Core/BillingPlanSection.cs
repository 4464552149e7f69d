/*
 * Picks what the billing panel's plan area shows, or null to collapse it, from the member's
 * rights, the license card and the fetched catalog, building a BillingPlanBoard when a plan list
 * is warranted.
 */
using System.Collections.Generic;
using Ixdalor.Core.Subscription;
namespace Ixdalor.Features.Billing.Core;

// From docs/designs/billing-panel.md:
//   "Sections collapse when Resolve returns null."
//
// From docs/designs/billing-panel.md:
//   "ArrangedWithIxdalor where the catalog request succeeds empty."
public abstract record BillingPlanSection
{
    /// <summary>
    /// Private, so the three nested records are the only subclasses.
    /// </summary>
    BillingPlanSection()
    {
    }

    // From docs/designs/billing-panel.md:
    //   "Sections collapse when Resolve returns null."
    //
    // From docs/designs/billing-panel.md:
    //   "ArrangedWithIxdalor where the catalog request succeeds empty."
    public static BillingPlanSection? Resolve(
        BillingMembership membership,
        BillingLicenseCard card,
        IReadOnlyList<BillingPlan>? catalog,
        BillingInterval interval,
        bool catalogFailed = false,
        bool managing = false)
    {
        if (!membership.CanChangeTheBill)
        {
            return null;
        }

        // Trialing cards defer to the tier-picker flag; otherwise a plan is wanted only when the
        // card invites a choice and the workspace has none.
        bool wantsAPlan = card is BillingLicenseCard.Trialing
            ? membership.OffersTierPicker
            : card.InvitesAPlanChoice && !membership.Workspace.IsOnAPlan;

        if (catalog is null)
        {
            // Unavailable only after a failed request that the member would have seen; otherwise
            // the section collapses.
            return catalogFailed && (wantsAPlan || managing)
                ? new BillingPlanSection.Unavailable()
                : null;
        }

        // Checked before wantsAPlan, so an empty catalog shows ArrangedWithIxdalor even when no
        // choice is wanted.
        if (catalog.Count == 0)
        {
            return new BillingPlanSection.ArrangedWithIxdalor();
        }

        if (!wantsAPlan && !managing)
        {
            return null;
        }

        var isTrialing = membership.License?.Status == SubscriptionStatus.Trialing;
        // Highlight only a live license's price; its product counts as trialing only while the
        // license status is Trialing.
        var highlight = !membership.HoldsLiveLicense ? null : membership.License?.Price;
        var board = new BillingPlanBoard(
            catalog,
            BillingPlanBoard.IntervalFor(interval, catalog),
            highlight?.ProductId,
            isTrialing ? highlight?.ProductId : null,
            highlight?.Id,
            isTrialing ? membership.License?.TrialEnd : null,
            IsWorkspaceOnAPlan: membership.Workspace.IsOnAPlan,
            IsWorkspaceTrialing: membership.Workspace.Subscription?.IsTrialing == true,
            TrialConvertsAtEnd: card.TrialConvertsAtEnd);
        return new BillingPlanSection.Board(board);
    }

    // From docs/designs/billing-panel.md:
    //   "ArrangedWithIxdalor where the catalog request succeeds empty."
    public sealed record ArrangedWithIxdalor : BillingPlanSection;

    public sealed record Unavailable : BillingPlanSection;

    public sealed record Board(BillingPlanBoard PlanBoard) : BillingPlanSection;
}
