/*
 * Describes one workspace membership's subscription and license state. HasPaymentFailure is
 * derived from Status.
 */
namespace Ixdalor.Core.Subscription;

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
    /// A null Status counts as no payment failure.
    /// </summary>
    public bool HasPaymentFailure => Status is { } status && status.IsPaymentFailure();
}
