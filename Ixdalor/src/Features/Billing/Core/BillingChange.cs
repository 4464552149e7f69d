using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// One change to where Ixdalor bills, and what the confirmation dialog explains before
/// it goes through. The wording lives here, so every place that opens that dialog says
/// the same thing.
///
/// Resolving a change is a different question from writing it up, too. "What did they
/// ask for" goes through <see cref="Resolve"/> and its siblings, so the choice of <em>what</em>
/// to ask (new licences against one you already have, buying against changing a price)
/// is made in one place and left to each page.
/// </summary>
public abstract record BillingChange
{
    /// <summary>
    /// The constructor is private, so only the records nested here can derive from BillingChange.
    /// The throwing arm of each switch is reached only by a nested case that a switch leaves out.
    /// </summary>
    private BillingChange()
    {
    }

    /// <summary>Whether this change quotes a charge.</summary>
    public bool QuotesACharge => this
        is BuyLicense or BuyTeamLicenses or ChangePlan
        or AddPeople { Handout.ToBuy: > 0 };

    /// <summary>Whether to show the discount field under the explanation.</summary>
    public bool AcceptsDiscountCode => QuotesACharge;

    /// <summary>Cancelling a plan, or taking a licence from someone who holds it, is shown as a destructive action.</summary>
    public bool IsDestructive => this
        is CancelPlan or TakeBack { IsInvite: false };

    /// <summary>
    /// The telemetry metric this change is counted under: a stable machine name rather than
    /// the title, because the title is prose that gets reworded.
    /// </summary>
    public string MetricName => this switch
    {
        BuyLicense => "buy_license",
        BuyTeamLicenses => "buy_team_licenses",
        ChangePlan => "change_plan",
        CancelPlan => "cancel_plan",
        KeepPlan => "keep_plan",
        StartFree => "start_free",
        ReleaseSpare => "release_spare",
        TakeBack => "take_back",
        AddPeople => "add_people",
        Reassign => "reassign",
        _ => throw new InvalidOperationException(),
    };

    /// <summary>What the dialog is titled.</summary>
    public string Title => this switch
    {
        BuyLicense b => "Buy " + b.Price.ProductName,
        BuyTeamLicenses b => "Buy " + b.Price.ProductName + " licenses",
        ChangePlan { Holder: null } b => "Change to " + b.To.ProductName,
        ChangePlan { Holder.IsViewer: true } b => "Change your license to " + b.Holder.Names(b.To).Item2,
        ChangePlan b => "Change " + b.Holder!.Name + "'s license to " + b.Holder.Names(b.To).Item2,
        CancelPlan { Ending.EndsATeamTrial: true } => "Cancel the trial for everyone",
        CancelPlan { Ending.IsTrial: true } => "Cancel your trial",
        CancelPlan => "Cancel your plan",
        KeepPlan => "Keep your plan",
        StartFree b => "Move to " + b.Price.ProductName,
        ReleaseSpare => "Remove available licenses",
        AddPeople { JoinsTrial: true, Handout.ToBuy: > 0 } b => b.Handout.Recipients.Count == 1
            ? "Add " + b.Handout.Recipients[0].DisplayName + " to your trial"
            : "Add " + b.Handout.Recipients.Count + " people to your trial",
        AddPeople b => b.Handout.Recipients.Count == 1
            ? "Give " + b.Handout.Recipients[0].DisplayName + " " + b.Handout.Offer.Price.ProductName
            : "Give " + b.Handout.Recipients.Count + " people " + b.Handout.Offer.Price.ProductName,
        TakeBack { IsInvite: true } b => "Revoke " + b.Holder + "'s invite",
        TakeBack b => "Revoke " + b.Holder + "'s license",
        Reassign b => "Reassign " + b.From + "'s license to " + b.To.DisplayName,
        _ => throw new InvalidOperationException(),
    };

    /// <summary>The button that carries it out, worded as saying what happens next.</summary>
    public string ConfirmTitle => this switch
    {
        BuyLicense b => "Buy " + b.Price.ProductName,
        BuyTeamLicenses b => BuyLicensesTitle(b.AtLeast),
        ChangePlan { Holder: not null } b => "Switch to " + b.Holder.Names(b.To).Item2,
        ChangePlan => "Change plan",
        CancelPlan { Ending.IsTrial: true } => "Cancel trial",
        CancelPlan => "Cancel plan",
        KeepPlan => "Keep my plan",
        StartFree b => "Choose " + b.Price.ProductName,
        ReleaseSpare => "Remove licenses",
        AddPeople { JoinsTrial: true, Handout.ToBuy: > 0 } b => b.Handout.Recipients.Count == 1
            ? "Add " + BillingCopy.FirstName(b.Handout.Recipients[0].DisplayName)
            : "Add " + b.Handout.Recipients.Count + " people",
        AddPeople { Handout.ToBuy: > 0 } => "Buy and assign",
        AddPeople => "Assign",
        TakeBack => "Revoke",
        Reassign => "Reassign",
        _ => throw new InvalidOperationException(),
    };

    /// <summary>Backing their way out of what the dialog is about.</summary>
    public string DismissTitle => this switch
    {
        ChangePlan { Holder: not null } b => "Keep " + b.Holder.Names(b.To).Item1,
        CancelPlan { Ending.IsTrial: true } => "Keep my trial",
        CancelPlan => "Keep my plan",
        _ => "Cancel",
    };

    /// <summary>What the person needs to know before it goes through — about the card, the day it starts, and what it leaves behind.</summary>
    public string Explanation => this switch
    {
        BuyLicense b => "Your license starts as soon as this goes through, and " + b.Price.ProductName + " is charged to the card on file.",

        BuyTeamLicenses b => b.Price.ProductName + " licenses for your team, charged to the card on file. "
            + "This workspace holds at least " + b.AtLeast + ", and you assign them to people from "
            + "Team licenses once they're bought.",

        ChangePlan { Holder: not null, FromTrial: true } b =>
            "Takes effect right away. Nothing has been charged during the trial, so there is no credit.",

        ChangePlan { Holder: not null } b =>
            "Takes effect right away. The unused part of " + b.Holder.From.ProductName
            + " comes back as credit on your next invoice.",

        ChangePlan { FromTrial: true } b =>
            "Your trial moves to " + b.To.ProductName + " straight away. Nothing has been charged for the trial, "
            + "so there is no paid time to credit — what is due, and when, is below.",

        ChangePlan { LeavesEarlierPrice: true } b =>
            "Your license moves to this " + b.To.ProductName + " price straight away. The time you have already paid "
            + "for comes off what you are charged now. Your current price is no longer offered, so you can't switch "
            + "back to it.",

        ChangePlan b =>
            "Your license moves to " + b.To.ProductName + " straight away. The time you have already paid for on "
            + "your current plan comes off what you are charged now.",

        CancelPlan { Ending.EndsATeamTrial: true } b => b.Ending.TeamTrialConsequences,

        CancelPlan b => b.Ending.IsTrial
            ? "Nothing changes today: your trial keeps working until it ends. " + b.Ending.Consequences
            : "Nothing changes today: everything you have paid for keeps working until the plan ends. " + b.Ending.Consequences,

        KeepPlan b => (b.Tier ?? "Your plan") + " renews as normal instead of stopping" + (b.EndsAt is { } k ? " on " + BillingFormatting.Date(k) : "")
            + ". Nothing is charged today — the period you are in was paid for when it started.",

        StartFree b => b.Price.ProductName + " costs nothing and has no end date. Your workspace goes onto it "
            + "straight away, and you can move to a paid plan whenever you want one.",

        ReleaseSpare b => ReleaseExplanation(b.Price, 1, b.TrialEndsAt),

        TakeBack b => TakeBackExplanation(b),

        AddPeople { JoinsTrial: true, Handout.ToBuy: > 0 } b =>
            b.Handout.Recipients.Count == 1
                ? b.Handout.Recipients[0].DisplayName + " gets access now and shares your trial. Nothing is charged today."
                : "They get access now and share your trial. Nothing is charged today.",

        AddPeople b => AddPeopleExplanation(b.Handout),

        Reassign b => b.From + " loses access to this workspace right away, and " + b.To.DisplayName
            + " gets their " + b.Price.ProductName + " license. Nothing is charged.",

        _ => throw new InvalidOperationException(),
    };

    /// <summary>
    /// One is worded in the singular. Any other number, 0 included, uses the plural.
    /// </summary>
    public static string BuyLicensesTitle(int quantity) => quantity == 1 ? "Buy 1 license" : "Buy " + quantity + " licenses";

    /// <summary>
    /// This follows the same rule as BuyLicensesTitle.
    /// </summary>
    public static string RemoveLicensesTitle(int quantity) => quantity == 1 ? "Remove 1 license" : "Remove " + quantity + " licenses";

    /// <summary>
    /// The confirm button for taking a licence back. It says "and remove" only when the
    /// licence is being stopped too.
    /// </summary>
    public static string TakeBackConfirmTitle(bool stopsPaying) => stopsPaying ? "Revoke and remove" : "Revoke";

    /// <summary>
    /// The explanation, with the amount the quote gives when someone's trial licence moves
    /// to another price — where "nothing is charged" needs the figure that follows the trial.
    /// </summary>
    public string ExplanationFor(ChargeQuote? quote) => this is ChangePlan { Holder: not null, FromTrial: true } trialMove
            && quote?.TrialEndsAt is { } trialEndsAt
            ? "Takes effect right away. Nothing has been charged during the trial, so there is no credit — "
              + "from " + BillingFormatting.DayAndMonth(trialEndsAt) + " your bill is "
              + BillingCopy.PerPeriod(quote.NextChargeCents, quote.Currency, trialMove.To) + "."
            : Explanation;

    /// <summary>
    /// How removing available licences is worded — here and in the account the change
    /// is made in.
    /// </summary>
    public static string ReleaseExplanation(BillingPrice price, int quantity, DateTimeOffset? trialEndsAt = null) =>
        "Stop paying for " + (quantity == 1 ? "1 available " + price.ProductName + " license"
            : quantity + " available " + price.ProductName + " licenses")
        + ". Nobody is on " + (quantity == 1 ? "it" : "them") + ", so nobody loses anything, and "
        + (trialEndsAt is { } trialEndsAt2
            ? "you won't be charged for " + (quantity == 1 ? "it" : "them") + " on " + BillingFormatting.DayAndMonth(trialEndsAt2) + "."
            : "the unused time is credited to the account.");

    private static string TakeBackExplanation(TakeBack takeBack)
    {
        // An invite has no one signed up yet, so only a real holder is said to lose access.
        var who = takeBack.IsInvite ? "They haven't signed up yet, so nobody loses access."
            : takeBack.Holder + " loses access to this workspace right away.";

        // When stopping payment is possible, the "stays available" sentence is left out, because
        // the licence may not stay.
        return takeBack.MayStopPaying
            ? who
            : who + (takeBack.IsInvite ? " The license stays available for someone else." : " Their license stays available for someone else.");
    }

    private static string AddPeopleExplanation(LicenseHandout handout)
    {
        var tier = handout.Offer.Price.ProductName;
        // Licence counts are worded with the tier name, in the singular only for exactly 1.
        string Licenses(int count) => count == 1 ? "1 " + tier + " license" : count + " " + tier + " licenses";
        // The floor sentence is added only when the purchase was raised to the workspace minimum.
        // It explains why more were bought than there are recipients.
        var floor = handout.BuysToMinimum
            ? " That is the fewest this workspace can hold; the ones nobody is given yet stay available to assign."
            : "";

        // The ToBuy == 0 guard has to stay above the 0 arm. Otherwise a handout that buys nothing
        // and takes nothing from stock would read as "Buys 0 …, charged to the card on file". For
        // example, FromStock 2 and ToBuy 3 gives "Uses 2 … already available and buys 3 more".
        return handout.FromStock switch
        {
            // Nothing to buy — and the prose must not promise a charge that isn't there.
            _ when handout.ToBuy == 0 => "Uses " + Licenses(handout.FromStock) + " already available. Nothing is charged.",
            0 => "Buys " + Licenses(handout.ToBuy) + ", charged to the card on file." + floor,
            var used => "Uses " + Licenses(used) + " already available and buys " + handout.ToBuy + " more, charged to the card on file." + floor,
        };
    }

    /// <summary>
    /// What the person's click on a plan resolves to — and <c>null</c> when there is no
    /// change to ask about. Someone who already holds a live licence changes its price;
    /// otherwise an Enterprise workspace buys licences for the team, and anyone else buys one.
    /// </summary>
    public static BillingChange? Resolve(BillingPlan plan, BillingPrice? price, PlanAction action, BillingMembership membership, int computerCount)
    {
        // The no-change actions come first, then free and cancel, and only then the buy or change
        // arm. A live licence always turns a purchase into ChangePlan, even on an Enterprise
        // workspace. The team minimum is at least 1: a shortfall of null, 0 or a negative number
        // gives 1, and a shortfall of 4 gives 4. ChooseFree with no price falls back to the plan's
        // first price, and gives null if the plan has none.
        return action switch
        {
            PlanAction.Current or PlanAction.KeepTrialTier or PlanAction.AddCardToKeepTrialTier => null,
            PlanAction.ChooseFree => (price ?? plan.Prices.FirstOrDefault()) is { } free ? new StartFree(free) : null,
            PlanAction.CancelPlan or PlanAction.CancelTrial => Cancelling(membership, computerCount),

            _ => price is null ? null
                // Buying a licence against one the workspace already holds would take a
                // second one; changing the existing one is what was meant.
                : membership.HoldsLiveLicense
                    ? new ChangePlan(price, FromTrial: membership.License?.Status == SubscriptionStatus.Trialing,
                        LeavesEarlierPrice: action == PlanAction.LeaveEarlierPrice)
                : membership.Workspace.IsEnterprise
                    ? new BuyTeamLicenses(price, Math.Max(1, membership.Workspace.LicenseShortfall ?? 1))
                    : new BuyLicense(price),
        };
    }

    /// <summary>
    /// What giving available licences back resolves to: as many as the row has spare,
    /// capped by what may be released.
    ///
    /// Returns <c>null</c> when there is nothing here to change.
    /// </summary>
    public static BillingChange? Releasing(LicenseRow row, int? releasable = null, DateTimeOffset? trialEndsAt = null) => row switch
    {
        LicenseRow.Spare spare when Math.Min(spare.Count, releasable ?? spare.Count) > 0 =>
            new ReleaseSpare(spare.AtPrice, Math.Min(spare.Count, releasable ?? spare.Count), trialEndsAt),

        _ => null,
    };

    /// <summary>
    /// What taking back one licence — assigned to someone, or reserved by an invite —
    /// resolves to.
    ///
    /// <c>null</c> when the row has nothing to take back.
    /// </summary>
    public static BillingChange? TakingBack(LicenseRow row, bool mayStopPaying, DateTimeOffset? trialEndsAt = null, LicenseSpend? trialSpend = null)
    {
        // Rows that can't be taken back never reach the row-kind checks.
        if (!row.CanTakeBack) return null;

        // MayStopPaying is only true when there is a price to stop paying.
        if (row is LicenseRow.Assigned { Holder: var holder })
            return new TakeBack(holder.Id, holder.DisplayName, holder.Price, false, mayStopPaying && holder.Price is not null, trialEndsAt, trialSpend);

        // An invite's email stands in as the holder's name. Any other row kind that passed
        // CanTakeBack yields null.
        return row is LicenseRow.Invited { Invite: var invite }
            ? new TakeBack(invite.Id, invite.Email, invite.Price, true, mayStopPaying && invite.Price is not null, trialEndsAt, trialSpend)
            : null;
    }

    /// <summary>
    /// What asking to change one licence holder's price resolves to.
    ///
    /// <c>null</c> when the workspace can't offer a plan change, the row holds no priced
    /// licence, or the price asked for is the one it is already on.
    /// </summary>
    public static BillingChange? ChangingTier(LicenseRow row, BillingPrice to, BillingMembership membership, IReadOnlyList<BillingPlan>? catalog)
    {
        // Every condition must hold before a change is built. The workspace must offer plan
        // changes, the row must be an assigned holder, that holder must have a price, and the
        // target must be a different price id. Asking for the price the holder already has yields
        // null, not a no-op dialog.
        if (!membership.CanOfferPlanChange || row is not LicenseRow.Assigned { Holder: { } holder, IsViewer: var viewer } || holder.Price is not { } from || from.Id == to.Id)
            return null;

        // This is true only when a catalog is given and no plan in it still lists the holder's
        // current price id. A null catalog gives false, so the "can't switch back" wording is
        // never shown without a catalog to check against.
        var leavesEarlierPrice = catalog is not null && !catalog.Any(p => p.Prices.Any(price => price.Id == from.Id));

        // FromTrial comes from the workspace trialing here. Resolve instead reads the viewer's own
        // licence status.
        return new ChangePlan(to, FromTrial: membership.Workspace.IsTrialing, leavesEarlierPrice,
            new TierChangeHolder(holder.Id, holder.DisplayName, viewer, from));
    }

    /// <summary>
    /// The Team page's "Change to…" options: the paid tier prices, ordered by billing
    /// interval, then by amount.
    /// </summary>
    public static IReadOnlyList<BillingPrice> TierOptions(IReadOnlyList<BillingPlan> catalog) =>
        (catalog ?? Array.Empty<BillingPlan>()).Where(plan => plan.ProductType == SubscriptionProductType.Display)
        .SelectMany(plan => plan.Prices).OrderBy(p => p.Interval is { } interval ? (int)interval : int.MaxValue)
        .ThenBy(p => p.AmountCents).ToList();

    /// <summary>
    /// What a request to cancel resolves to. A plan that is already ending is not asked
    /// about again, and only someone who can change the bill is asked at all.
    /// </summary>
    public static BillingChange? Cancelling(BillingMembership membership, int computerCount, IReadOnlyList<string>? otherHolders = null)
    {
        // A null subscription and one already set to cancel at period end both give null, so a
        // pending cancellation is not offered a second time.
        if (!membership.CanChangeTheBill || membership.Workspace.Subscription is not { CancelsAtPeriodEnd: false })
            return null;

        // An empty otherHolders list is treated like null, and the cancellation is used unchanged.
        return CancellationOf(membership, computerCount) is not { } cancellation
            ? null
            : new CancelPlan(otherHolders is { Count: > 0 } ? cancellation with { OtherHolders = otherHolders } : cancellation);
    }

    /// <summary>
    /// The Plan area's version — the entry point on the selected plan's row. It offers
    /// nothing where the workspace doesn't offer cancellation, and builds the same
    /// cancellation as <see cref="Cancelling"/> otherwise.
    /// </summary>
    public static BillingChange? CancellingFromPlanRow(BillingMembership membership, int computerCount, IReadOnlyList<string>? otherHolders = null)
        => membership.Workspace.OffersCancellation ? Cancelling(membership, computerCount, otherHolders) : null;

    /// <summary>
    /// The cancellation already going through — when it ends and what goes with it — for
    /// the account's screens to say without repeating any of it.
    ///
    /// <c>null</c> when there is no pending cancellation, or no ending to describe.
    /// </summary>
    public static Cancellation? PendingCancellation(BillingMembership membership, int computerCount)
    {
        var ending = membership.Workspace.Subscription;
        // This is the mirror of Cancelling. It answers only when a cancellation is already pending
        // and leaves the viewer's permissions unchecked.
        return ending is not { CancelsAtPeriodEnd: true }
            ? null
            : CancellationOf(membership, computerCount);
    }

    /// <summary>
    /// What undoing a cancellation resolves to — and <c>null</c> where there is nothing
    /// pending to undo.
    /// </summary>
    public static BillingChange? Keeping(BillingMembership membership)
    {
        // Undoing a cancellation needs both an active plan and a pending CancelsAtPeriodEnd.
        // Without the pattern binding, ending would have no subscription to read a date from.
        if (!membership.CanChangeTheBill || membership.Workspace is not { IsOnAPlan: true, Subscription: { CancelsAtPeriodEnd: true } ending })
            return null;

        // This is the same rule as in CancellationOf, so keeping and cancelling name the same tier
        // and date.
        var price = membership.HoldsLiveLicense ? membership.License?.Price : null;
        // The end date falls back in this order: the explicit CancelAt, then the end of the
        // viewer's licence period, then the next charge date.
        return new KeepPlan(price?.ProductName ?? membership.Workspace.PlanTierName,
            ending.CancelAt ?? (price is not null ? ending.CurrentPeriodEnd(price.Id) : null) ?? ending.NextChargeAt);
    }

    /// <summary>
    /// Cancelling and PendingCancellation share this builder, so the two screens describe the same
    /// ending.
    /// </summary>
    private static Cancellation? CancellationOf(BillingMembership membership, int computerCount)
    {
        var workspace = membership.Workspace;
        // A workspace on no plan, or one with no subscription, has no ending to describe.
        if (!workspace.IsOnAPlan || workspace.Subscription is not { } ending) return null;

        // The tier name, period and computer count only follow the viewer's own price when they
        // hold a live licence. Otherwise the workspace tier is used and ComputerCount becomes 0.
        var price = membership.HoldsLiveLicense ? membership.License?.Price : null;
        // The period end is looked up by the viewer's own price id. It stays null when they hold
        // no licence.
        var period = price is not null ? ending.CurrentPeriodEnd(price.Id) : null;
        var name = price?.ProductName;

        // Licences bought for others count only for someone who can change the bill, and are 0 for
        // anyone else. ViewerHoldsALicense is true exactly when a price was found.
        return new Cancellation(name ?? workspace.PlanTierName,
            ending.CancelAt ?? period ?? ending.NextChargeAt,
            membership.CanChangeTheBill ? membership.LicensesBoughtForOthers : 0,
            price is null ? 0 : computerCount,
            ending.IsTrialing, price is not null);
    }

    /// <summary>
    /// What ends when a plan is cancelled, when it ends, and who is affected — the viewer's
    /// own licence, licences bought for other people, and computers — for the dialog and the
    /// plan row to say without either of them reconstructing it.
    /// </summary>
    public sealed record Cancellation(string? Tier,
        DateTimeOffset? EndsAt,
        int LicensesForOthers,
        int ComputerCount,
        bool IsTrial = false,
        bool ViewerHoldsALicense = true,
        IReadOnlyList<string>? OtherHolders = null)
    {
        /// <summary>Whether this ends a trial that other people's licences are on too.</summary>
        public bool EndsATeamTrial => IsTrial && LicensesForOthers > 0;

        public string RowTitle => IsTrial ? "Cancel trial" : "Cancel plan";

        /// <summary>
        /// "Nothing is charged" leads only for a trial. A known date beats both generic endings.
        /// </summary>
        public string RowDetail => (IsTrial ? "Nothing is charged. " : "")
            + (EndsAt is { } e ? "Licenses keep working until " + BillingFormatting.Date(e) + "." : IsTrial ? "Licenses keep working until the trial ends." : "Licenses keep working until the end of the period you've paid for.");

        /// <summary>
        /// The consequence of ending a team trial: everyone's licences stop too, naming
        /// a few of the people affected when they are known.
        /// </summary>
        public string TeamTrialConsequences
        {
            get
            {
                // The viewer's own licence is added to the others. For example, 3 for others plus
                // the viewer's gives 4, and the text reads "all 4 licenses stop". A total of 1
                // reads "the license stops".
                var total = LicensesForOthers + (ViewerHoldsALicense ? 1 : 0);
                var stops = total == 1 ? "the license stops" : "all " + total + " licenses stop";
                // A missing end date is said as "until the trial ends", because this sentence is
                // only used for a trial.
                var when = EndsAt is { } at ? "until " + BillingFormatting.Date(at) : "until the trial ends";

                var sentence = "Nothing is charged. Everyone keeps working " + when + ", then " + stops;

                // People are named only when there are one to three of them. Longer lists get no
                // names, so the sentence stays short.
                if (OtherHolders is { Count: > 0 and <= 3 } people)
                    sentence += ", including " + BillingCopy.List(people.Select(name => BillingCopy.Possessive(BillingCopy.FirstName(name))).ToList());

                return sentence + ".";
            }
        }

        /// <summary>What ends, and who it affects, in one sentence.</summary>
        public string Consequences
        {
            get
            {
                // The tier name goes into the wording only when known. The same choice between
                // trial and plan also drives RowTitle.
                var plan = IsTrial ? (Tier is { } tier ? "The " + tier + " trial" : "The trial") : (Tier is { } n ? "The " + n + " plan" : "The plan");
                // An explicit date wins. Without one, a trial and a paid plan each name their own
                // kind of ending.
                var when = EndsAt is { } e ? "on " + BillingFormatting.Date(e)
                    : IsTrial ? "when the trial runs out" : "at the end of the period you have paid for";
                // Each entry is one clause, and they are joined into a single list after the
                // colon.
                var who = new List<string>();
                // The viewer's own licence goes with it.
                if (ViewerHoldsALicense)
                    who.Add((Tier is { } me ? "your " + me : "your") + " license stops working");
                // The ending is "working" when this is the first item, and "too" when it follows
                // the viewer's own licence.
                if (LicensesForOthers > 0)
                    who.Add("the " + LicensesForOthers + " license" + (LicensesForOthers == 1 ? "" : "s")
                        + " you bought for other people " + (LicensesForOthers == 1 ? "stops" : "stop")
                        + (who.Count == 0 ? " working" : " too"));
                // Computers only count when the viewer holds a licence, because CancellationOf
                // passes 0 otherwise.
                if (ComputerCount > 0)
                    who.Add("Ixdalor Connect turns off on " + (ComputerCount == 1 ? "your computer" : "all " + ComputerCount + " of your computers"));

                // With nobody affected, the sentence ends after the date and has no colon.
                var lead = who.Count == 0 ? plan + " ends " + when + "." : plan + " ends " + when + ": " + BillingCopy.List(who) + ".";
                return lead + " After that this workspace is on no plan, and one has to be chosen to keep using Ixdalor in it.";
            }
        }
    }

    /// <summary>Buy a licence at a price for the viewer.</summary>
    public sealed record BuyLicense(BillingPrice Price) : BillingChange;

    /// <summary>Buy licences for a team — at least <see cref="AtLeast"/> of them — to assign once they're bought.</summary>
    public sealed record BuyTeamLicenses(BillingPrice Price, int AtLeast) : BillingChange;

    /// <summary>
    /// Move a licence to another price — the viewer's own, or, with a <see cref="Holder"/>,
    /// someone else's.
    /// </summary>
    public sealed record ChangePlan(BillingPrice To, bool FromTrial = false, bool LeavesEarlierPrice = false, TierChangeHolder? Holder = null) : BillingChange;

    /// <summary>
    /// End the plan. The cancellation is the whole of what the change is about — which
    /// period the viewer has paid for, what stops, and who notices.
    /// </summary>
    public sealed record CancelPlan(Cancellation Ending) : BillingChange;

    /// <summary>Undo a pending cancellation.</summary>
    public sealed record KeepPlan(string? Tier, DateTimeOffset? EndsAt) : BillingChange;

    /// <summary>Move the workspace's bill onto the free plan.</summary>
    public sealed record StartFree(BillingPrice Price) : BillingChange;

    /// <summary>Stop paying for one or more available licences of a price that nobody is on.</summary>
    public sealed record ReleaseSpare(BillingPrice Price, int Available, DateTimeOffset? TrialEndsAt = null) : BillingChange;

    /// <summary>
    /// Take a licence back — revoke who it's assigned to, or who an invitation reserves it
    /// for — and, where allowed, stop paying for it too.
    /// </summary>
    public sealed record TakeBack(string AssignmentId, string Holder, BillingPrice Price, bool IsInvite, bool MayStopPaying, DateTimeOffset? TrialEndsAt = null, LicenseSpend? TrialSpend = null) : BillingChange
    {
        /// <summary>The two buttons that stand for keeping and removing a licence — shared with the review card in the account, which has to use the same two words.</summary>
        public const string KeepTitle = "Keep the license";
        /// <summary>
        /// The review card shares this word and KeepTitle, so both places read the same.
        /// </summary>
        public const string RemoveTitle = "Remove the license too";

        /// <summary>What a licence keeps when it isn't removed; on a trial, also when it starts to be billed.</summary>
        public string KeepDetail => TrialEndsAt is { } trialEnds
            ? "It stays available to assign to someone else. It is billed from " + BillingFormatting.DayAndMonth(trialEnds) + "."
            : "It stays available to assign to someone else. Your bill doesn't change.";

        /// <summary>What removing it costs, said before the fact rather than shown after it.</summary>
        public string RemoveDetail => TrialEndsAt is { } trialEnds
            ? "You won't be charged for it on " + BillingFormatting.DayAndMonth(trialEnds) + "."
            : "Stop paying for it; the unused time is credited to the account.";
    }

    /// <summary>
    /// Give people licences on the workspace's plan — from those already available, buying
    /// more where needed, or sharing the trial.
    /// </summary>
    public sealed record AddPeople(LicenseHandout Handout, bool JoinsTrial = false, int LicensesAfter = 0) : BillingChange;

    /// <summary>
    /// Give an existing licence — one assigned to someone, or one reserved by an invite —
    /// to another person. Nothing is charged.
    /// </summary>
    public sealed record Reassign(string AssignmentId, string From, BillingPrice Price, LicenseRecipient To) : BillingChange;
}
