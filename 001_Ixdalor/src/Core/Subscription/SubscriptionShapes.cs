namespace Ixdalor.Core.Subscription;

/// <summary>
/// The numbers are explicit and not in declaration order; keep each value when adding or reordering
/// members.
/// </summary>
public enum SubscriptionStatus
{
    Paused = 5,
    Trialing = 6,
    Active = 0,
    Cancelled = 1,
    PastDue = 4,
    AccountCancelled = 2,
    Unpaid = 3
}

public enum SubscriptionProductType
{
    Trial = 0,
    SingleWorkspace = 1,
    MultiWorkspace = 2
}

public sealed record SubscriptionMembership(
    string WorkspaceUserId,
    string WorkspaceName,
    bool IsUnsubscribed,
    bool DidAcknowledgeUnsubscribe,
    bool LicenseWorks,
    DateTimeOffset? LicenseWorksUntil,
    SubscriptionStatus? Status,
    long? TrialEndEpochSeconds,
    SubscriptionProductType? ProductType)
{
    /// <summary>
    /// False when Status is null, so an unknown status never counts as a payment failure.
    /// </summary>
    public bool HasPaymentFailure => Status is { } status && status.IsPaymentFailure();
}
