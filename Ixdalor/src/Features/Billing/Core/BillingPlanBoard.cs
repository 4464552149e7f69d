using System;
using System.Collections.Generic; 
using System.Linq; 

namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// What the plans screen shows: the offered plans, which interval is chosen, and what the
/// workspace is on now.
/// </summary>
public sealed record BillingPlanBoard(
    IReadOnlyList<BillingPlan> Plans,
    BillingInterval Interval,
    string? CurrentProductId,
    string TrialingProductId,
    string? CurrentPriceId = null,
    DateTimeOffset? TrialEndsAt = null,
    bool IsWorkspaceOnAPlan = false,
    bool IsWorkspaceTrialing = false,
    bool TrialConvertsAtEnd = false)
{
    /// <summary>The plans to draw, cheapest first at the interval. A paid plan with no price at the
    /// interval is left out; free plans show at either interval.</summary>
    public IReadOnlyList<BillingPlan> VisiblePlans =>
        Plans.Where(plan => plan.IsFree || plan.PriceFor(Interval) is not null)
            .OrderBy(plan => plan.PriceFor(Interval)?.AmountCents ?? 0)
            .ToList();

    /// <summary>
    /// The interval to show: the chosen one if any paid plan has a price at it, otherwise the
    /// first interval a paid plan is priced at.
    /// </summary>
    public static BillingInterval IntervalFor(BillingInterval chosen, IReadOnlyList<BillingPlan> plans)
    {
        // Free plans are left out so their prices never decide which interval is shown.
        var paid = plans.Where(plan => !plan.IsFree).ToList();
        if (paid.Any(plan => plan.PriceFor(chosen) is not null))
        {
            return chosen;
        }
        // No paid plan has a price at the chosen interval, so take the interval of the first paid
        // price that has one; if none do, keep the chosen one.
        return paid.SelectMany(plan => plan.Prices)
            .Select(price => price.Interval)
            .FirstOrDefault(i => i.HasValue) ?? chosen;
    }

    /// <summary>Whether the board offers both monthly and annual plans.</summary>
    public bool OffersIntervalChoice
    {
        get
        {
            // Built from every plan's prices, free ones included, so a free plan priced at both
            // intervals alone turns the choice on.
            var offered = Plans.SelectMany(plan => plan.Prices).Select(price => price.Interval).ToHashSet();
            return offered.Contains(BillingInterval.Month) && offered.Contains(BillingInterval.Year);
        }
    }

    /// <summary>What choosing this plan does: an action.</summary>
    public PlanAction ActionFor(BillingPlan plan)
    {
        // Checked before the current plan, so a plan that is both trialing and current gets a
        // trial action and the "CURRENT TRIAL" badge.
        if (plan.Id == TrialingProductId)
        {
            return TrialConvertsAtEnd ? PlanAction.KeepTrialTier : PlanAction.AddCardToKeepTrialTier;
        }
        if (plan.Id == CurrentProductId)
        {
            // A current price that the plan no longer lists is an earlier price; one at another
            // interval than the chosen one is a switch of the billing period.
            if (CurrentPriceId is null)
            {
                return PlanAction.Current;
            }
            // The current price is looked up only among this plan's listed prices, so a price the
            // plan has dropped lands on LeaveEarlierPrice.
            var current = plan.Prices.FirstOrDefault(price => price.Id == CurrentPriceId);
            if (current is null)
            {
                return PlanAction.LeaveEarlierPrice;
            }
            // Current only when the current price is at the shown interval; on a monthly price
            // with the annual view showing, this is a period switch.
            return current.Interval != Interval ? PlanAction.SwitchBillingPeriod : PlanAction.Current;
        }
        if (!plan.IsFree)
        {
            return PlanAction.Choose;
        }
        // A free plan is what you're on when you aren't on a paid plan, so choosing it from a
        // plan or trial means cancelling that.
        if (!IsWorkspaceOnAPlan)
        {
            return PlanAction.ChooseFree;
        }
        return IsWorkspaceTrialing ? PlanAction.CancelTrial : PlanAction.CancelPlan;
    }

    /// <summary>One card, laid out. Everything the page draws is decided here so the
    /// decisions are testable without the UI.</summary>
    public PlanCard CardFor(BillingPlan plan)
    {
        // The badge, note and ending below all follow from this one action, so they always agree
        // on the card.
        var action = ActionFor(plan);
        // A free plan may be priced at neither interval, so its first listed price stands in; a
        // paid plan without a price here gets none.
        var price = plan.PriceFor(Interval)
            ?? (plan.IsFree ? plan.Prices.FirstOrDefault() : null);
        return new PlanCard(
            Name: plan.Name,
            Price: price,
            Footnote: FootnoteFor(plan, price),
            Badge: action is PlanAction.KeepTrialTier or PlanAction.AddCardToKeepTrialTier ? "CURRENT TRIAL"
                : action is PlanAction.Current or PlanAction.SwitchBillingPeriod or PlanAction.LeaveEarlierPrice
                    ? "CURRENT PLAN" : null,
            Note: NoteFor(plan, action),
            Ending: EndingFor(plan, action),
            IsRecommended: action is PlanAction.KeepTrialTier or PlanAction.AddCardToKeepTrialTier);
    }

    /// <summary>The small line: what annual works out to per month, or what the plan
    /// costs if billed annually.</summary>
    private string? FootnoteFor(BillingPlan plan, BillingPrice? price)
    {
        if (plan.IsFree)
        {
            return null;
        }
        // Per month only for a single-year price; a price spanning several years falls through to
        // null, since the annual check below needs the monthly view.
        if (Interval == BillingInterval.Year && price is not null && price.IntervalCount == 1)
        {
            return BillingFormatting.AmountPerMonth(price.AmountCents, price.Currency) + " / mo, billed annually";
        }
        if (Interval == BillingInterval.Month && plan.PriceFor(BillingInterval.Year) is {} annual)
        {
            return BillingFormatting.Price(annual) + " if billed annually";
        }
        return null;
    }

    /// <summary>
    /// Actions not listed, such as Choose, ChooseFree and the trial ones, carry no note.
    /// </summary>
    private string? NoteFor(BillingPlan plan, PlanAction action) => action switch
    {
        PlanAction.Current => plan.IsFree
            ? "You're on this plan. Choose another to get more."
            : Interval == BillingInterval.Month
                ? "You're on this plan, billed monthly."
                : "You're on this plan, billed annually.",
        PlanAction.SwitchBillingPeriod => Interval == BillingInterval.Year
            ? "You're on this plan billed monthly. Annual bills once a year at the price above."
            : "You're on this plan billed annually. Monthly bills every month at the price above.",
        PlanAction.LeaveEarlierPrice =>
            "You're on this plan at an earlier price that's no longer offered. Switching moves you to the price above, and you can't switch back.",
        PlanAction.CancelPlan =>
            "Your plan ends when the period you have paid for does. A plan has to be chosen then to keep using Ixdalor.",
        PlanAction.CancelTrial =>
            "Your trial ends early. A plan has to be chosen to keep using Ixdalor.",
        _ => null
    };

    /// <summary>
    /// Every action other than those listed, Choose and ChooseFree included, ends in an enabled
    /// "Choose" button with the plan's name.
    /// </summary>
    private PlanCardEnding EndingFor(BillingPlan plan, PlanAction action) => action switch
    {
        PlanAction.KeepTrialTier => new PlanCardEnding.Statement(
            TrialEndsAt is { } end
                ? "Yours from " + BillingFormatting.DayAndMonth(end) + " unless you change it"
                : "Yours when the trial ends unless you change it"),
        PlanAction.AddCardToKeepTrialTier => new PlanCardEnding.StatementAndButton(
            TrialEndsAt is { } end
                ? "Ends " + BillingFormatting.DayAndMonth(end) + " unless you add a card"
                : "Ends with the trial unless you add a card",
            "Keep " + plan.Name),
        PlanAction.Current => new PlanCardEnding.Button("Your plan", false),
        PlanAction.SwitchBillingPeriod => new PlanCardEnding.Button(
            Interval == BillingInterval.Year ? "Switch to annual" : "Switch to monthly", true),
        PlanAction.LeaveEarlierPrice => new PlanCardEnding.Button("Switch to this price", true),
        PlanAction.CancelPlan => new PlanCardEnding.Button("Cancel plan", true),
        PlanAction.CancelTrial => new PlanCardEnding.Button("Cancel trial", true),
        _ => new PlanCardEnding.Button("Choose " + plan.Name, true)
    };
}
