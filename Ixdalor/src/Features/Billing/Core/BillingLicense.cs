using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Billing.Core;

/// A licence to run, distilled from the wire -- the value this page actually reads.
///
/// One definition for every workspace, personal included.
public sealed record BillingLicense
{
    /// <summary>
    /// Explicit constructor instead of positional record parameters; its parameter order is the one
    /// Deconstruct mirrors.
    /// </summary>
    public BillingLicense(
        string SubscriptionId,
        SubscriptionStatus Status,
        bool Works,
        DateTimeOffset? WorksUntil,
        DateTimeOffset? TrialEnd,
        BillingPrice Price) =>
        (this.SubscriptionId, this.Status, this.Works, this.WorksUntil, this.TrialEnd, this.Price) =
            (SubscriptionId, Status, Works, WorksUntil, TrialEnd, Price);

    public string SubscriptionId { get; init; }

    /// What the subscription is doing right now -- sharper than <see cref="Works"/> when
    /// someone needs to say *why* ("there's a payment to fix") rather than just that it's off.
    public SubscriptionStatus Status { get; init; }

    /// Does this licence do its job right now -- the flag every screen should ask, rather
    /// than working the states out itself.
    public bool Works { get; init; }

    /// When the licence stops, or null when it doesn't.
    public DateTimeOffset? WorksUntil { get; init; }

    /// When the editor trial ends, for as long as it has one.
    public DateTimeOffset? TrialEnd { get; init; }

    /// Null when the plan couldn't be read or isn't passed on -- the page names the
    /// licence's own status instead, which won't say what it's for.
    public BillingPrice? Price { get; init; }

    /// Days left on the licence's trial, or null when no trial is running or none of it
    /// is left.
    public int? TrialDaysRemaining(DateTimeOffset now)
    {
        // Only a trialing status counts; a trial end on any other status gives null.
        if (Status != SubscriptionStatus.Trialing || TrialEnd is not { } trialEnd) return null;
        // The day count is taken on whole Unix seconds, so sub-second precision in the trial end
        // is dropped.
        int days = SubscriptionSnapshot.DaysRemaining(trialEnd.ToUnixTimeSeconds(), now);
        // Zero or negative days read as no trial, so a trial ending today shows nothing rather
        // than 0.
        return days > 0 ? days : null;
    }

    /// A bill that declined -- worth saying outright, and the one case where
    /// "your trial has ended" would be wrong *and* would make someone re-subscribe.
    public bool HasPaymentFailure => Status.IsPaymentFailure();

    /// Has the editor trial run out. Only knowable once it has one -- an account that's never
    /// been licensed has nothing to have run out.
    public bool DidTrialEnd(DateTimeOffset now) => TrialEnd is { } ended && ended <= now;

    /// <summary>
    /// Hand-written to match the constructor's parameter order, so positional deconstruction keeps
    /// working; a new property needs adding to both.
    /// </summary>
    public void Deconstruct(
        out string SubscriptionId,
        out SubscriptionStatus Status,
        out bool Works,
        out DateTimeOffset? WorksUntil,
        out DateTimeOffset? TrialEnd,
        out BillingPrice? Price) =>
        (SubscriptionId, Status, Works, WorksUntil, TrialEnd, Price) =
            (this.SubscriptionId, this.Status, this.Works, this.WorksUntil, this.TrialEnd, this.Price);
}
