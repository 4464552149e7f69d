using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// Every billing value is read through Detail, so a null Detail yields no owner, empty admins and
/// pools, zero seats and every plan check false.
/// </summary>
public sealed record BillingWorkspace(
    string Id,
    string DisplayName,
    bool IsEnterprise,
    bool IsPurchaseOrder,
    bool IsOwnedByViewer,
    Uri? LogoUrl,
    int MemberCount,
    string? Subdomain,
    WorkspaceBillingDetail? Detail)
{
    public BillingPerson? Owner => Detail?.Owner;
    public IReadOnlyList<BillingPerson> Admins => Detail?.Admins ?? Array.Empty<BillingPerson>();
    public WorkspaceSubscription? Subscription => Detail?.Subscription;
    public DunningNotice? Dunning => Detail?.Dunning;
    public IReadOnlyList<LicensePool> Pools => Detail?.Pools ?? Array.Empty<LicensePool>();
    /// <summary>
    /// Any dunning notice counts as a payment failure, whatever it holds.
    /// </summary>
    public bool HasPaymentFailure => Dunning != null;
    public int? LicenseShortfall => Detail?.LicenseShortfall;

    /// <summary>
    /// Whether the workspace is under a plan: a subscription exists and the server still honours it.
    /// </summary>
    public bool IsOnAPlan => Subscription is { Status: var status } && status.IsHonoured();

    /// <summary>
    /// Whether the workspace holds a plan it pays to keep. A trial holds one too, but no money
    /// changes hands until it ends.
    /// </summary>
    public bool PaysForLicenses => IsOnAPlan && Subscription is not { Status: SubscriptionStatus.Trialing } && HoldsLicensableTier;

    /// <summary>
    /// Whether the workspace is on a trial.
    /// </summary>
    public bool IsTrialing => IsOnAPlan && (Subscription?.IsTrialing ?? false);

    /// <summary>
    /// When the trial ends, or null off a trial.
    /// </summary>
    public DateTimeOffset? TrialEndsAt => IsTrialing ? Subscription?.TrialEnd : null;
    /// <summary>
    /// Whether seats on this workspace are for sale right now.
    /// </summary>
    /// <param name="hasDefaultCard">Whether the account holds a usable card to charge.</param>
    /// <remarks>
    /// Seats are sold on a paid plan and on a trial, which needs the account to hold a usable card.
    /// </remarks>
    public bool SellsLicenses(bool hasDefaultCard) =>
        PaysForLicenses || (IsTrialing && HoldsLicensableTier && hasDefaultCard);

    /// <summary>
    /// Whether an active plan charges the workspace's card. Cancel is offered only then.
    /// </summary>
    public bool ChargesACard =>
        IsOnAPlan && Subscription is { CancelsAtPeriodEnd: false } && HoldsLicensableTier;

    /// <summary>
    /// Whether this workspace can cancel in the app at all: not when it pays by purchase order,
    /// and only while a plan charges its card.
    /// </summary>
    public bool OffersCancellation => !IsPurchaseOrder && ChargesACard;

    /// <summary>
    /// Only lines priced on the Display product type make a plan licensable; a subscription without
    /// one neither pays for, sells nor cancels seats.
    /// </summary>
    private bool HoldsLicensableTier =>
        Subscription is not null && Subscription.Items.Any(item => item.Price.ProductType == SubscriptionProductType.Display);

    /// <summary>
    /// The workspace's plan tier name, when the subscription's lines carry a single one. Null
    /// when they carry none or several.
    /// </summary>
    public string? PlanTierName
    {
        get
        {
            // With no subscription the list is empty, so the count is zero and the tier name is
            // null.
            var lines = Subscription?.Items ?? Array.Empty<SubscriptionLine>();
            var tiers = lines
                .Select(item => item.Price.ProductName)
                .Distinct()
                .ToList();

            // Two lines priced under the same product name collapse to one tier and return that
            // name; two different names return null.
            return tiers.Count == 1 ? tiers[0] : null;
        }
    }

    /// <summary>
    /// Total seats the workspace owns across every pool.
    /// </summary>
    public int LicensesOwned => Pools.Sum(pool => pool.Quantity);

    /// <summary>
    /// Seats either assigned or still inviting someone. Both count as taken.
    /// </summary>
    public int LicensesInUse => Pools.Sum(pool => pool.Assigned + pool.Invited);

    /// <summary>
    /// What the workspace's seats cost, one line per billing interval and currency, in a stable
    /// order. Each pool carries its own price, so this is a sum rather than a lookup.
    /// </summary>
    public IReadOnlyList<LicenseSpend> LicenseSpend => Pools
        .Where(pool => pool.Price.Interval is not null)
        .GroupBy(pool => (Interval: pool.Price.Interval!.Value, pool.Price.Currency))
        .Select(group => new LicenseSpend(
            group.Sum(pool => pool.Quantity * pool.Price.AmountCents),
            group.Key.Currency,
            group.Key.Interval))
        .OrderBy(spend => (int)spend.Interval)
        .ThenBy(spend => spend.Currency, StringComparer.Ordinal)
        .ToList();

    public string OwnerLine
    {
        get
        {
            // The viewer sees "You" even when the owner has a display name, yet the owner's email
            // is still appended.
            var owner = IsOwnedByViewer ? "You" : (Owner?.DisplayName ?? "The owner");
            // Empty parts are dropped, so a missing email leaves no dangling separator: "You"
            // rather than "You · ".
            return string.Join(" · ", new[] { owner, Owner?.Email ?? string.Empty }
                .Where(part => part.Length > 0));
        }
    }

    /// <summary>
    /// Enterprise wins over viewer ownership, so an enterprise workspace the viewer owns still
    /// shows "Enterprise".
    /// </summary>
    public string? KindChip => IsEnterprise
        ? "Enterprise"
        : (IsOwnedByViewer ? "Your workspace" : null);
}
