/*
 * Sorts SubscriptionStatus values into honoured statuses and payment failures.
 */
namespace Ixdalor.Core.Subscription;

public static class SubscriptionStatusExtensions
{
    public static bool IsHonoured(this SubscriptionStatus status)
    {
        // PastDue and Paused still count as honoured.
        return status is SubscriptionStatus.Active or SubscriptionStatus.Trialing or SubscriptionStatus.PastDue
            or SubscriptionStatus.Paused;
    }

    public static bool IsPaymentFailure(this SubscriptionStatus status)
    {
        // PastDue is both honoured and a failure, while Unpaid is a failure only.
        return status is SubscriptionStatus.PastDue or SubscriptionStatus.Unpaid;
    }
}
