/*
 * Enums describing a subscription: its product type, billing status, why access is blocked, which
 * limit a transfer hits, and which surface kind applies, None included.
 */
namespace Ixdalor.Core.Subscription;

public enum SubscriptionBlockReason { Revoked, PaymentFailed, TrialEnded, Generic }

public enum SubscriptionProductType { Free, Trial, Display, Workspace, Unknown, Unrecognized }

public enum SubscriptionStatus
{
    Active,
    Canceled,
    Incomplete,
    IncompleteExpired,
    PastDue,
    Trialing,
    Unpaid,
    Paused,
    Unrecognized,
}

public enum SubscriptionSurfaceKind { None, TrialBanner, RevokeNotice, PaymentFailedNotice, LoadFailed, Block }

public enum TransferLimitKind { Plan, Relay }
