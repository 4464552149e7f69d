using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Billing.Core;

/// The shared plan behind a workspace's licences, as the billing screen sees it -- same
/// status vocabulary the server writes, so copy agrees with the rest of the app.
public sealed record WorkspaceSubscription
{
    public WorkspaceSubscription(
        string Id,
        SubscriptionStatus Status,
        bool CancelsAtPeriodEnd,
        DateTimeOffset? CancelAt,
        IReadOnlyList<SubscriptionLine> Items,
        DateTimeOffset? TrialEnd = null) =>
        (this.Id, this.Status, this.CancelsAtPeriodEnd, this.CancelAt, this.Items, this.TrialEnd) =
            (Id, Status, CancelsAtPeriodEnd, CancelAt, Items, TrialEnd);

    public string Id { get; init; }
    public SubscriptionStatus Status { get; init; }
    public bool CancelsAtPeriodEnd { get; init; }
    public DateTimeOffset? CancelAt { get; init; }
    public IReadOnlyList<SubscriptionLine> Items { get; init; }

    /// When the subscription's trial ends, or null when there is none.
    public DateTimeOffset? TrialEnd { get; init; }

    /// The next bill: the earliest period end among the shared plan's lines.
    public DateTimeOffset? NextChargeAt =>
        Items.Count == 0 ? null : Items.Min(item => item.CurrentPeriodEnd);

    /// The charge that would come if nothing changes — null when the plan is set to close
    /// instead, because nothing is coming.
    public DateTimeOffset? UpcomingChargeAt => CancelsAtPeriodEnd ? null : NextChargeAt;

    /// Whether the subscription's status says it is in its trial.
    public bool IsTrialing => Status == SubscriptionStatus.Trialing;

    /// When the billing period of the line with this price turns over. Null when no line
    /// carries that price.
    public DateTimeOffset? CurrentPeriodEnd(string priceId) =>
        Items.FirstOrDefault(item => item.Price.Id == priceId)?.CurrentPeriodEnd;

    /// <summary>
    /// Mirrors the constructor's order; the computed properties are left out.
    /// </summary>
    public void Deconstruct(
        out string Id,
        out SubscriptionStatus Status,
        out bool CancelsAtPeriodEnd,
        out DateTimeOffset? CancelAt,
        out IReadOnlyList<SubscriptionLine> Items,
        out DateTimeOffset? TrialEnd) =>
        (Id, Status, CancelsAtPeriodEnd, CancelAt, Items, TrialEnd) =
            (this.Id, this.Status, this.CancelsAtPeriodEnd, this.CancelAt, this.Items, this.TrialEnd);
}
