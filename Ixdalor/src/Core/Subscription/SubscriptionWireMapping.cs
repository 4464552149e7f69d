using Ixdalor.GraphQL;

namespace Ixdalor.Core.Subscription;

/// <summary>
/// The API's subscription status and product type, as the app's own enums. A value this build
/// does not know maps to Unrecognized.
/// </summary>
public static class SubscriptionWireMapping
{
    public static SubscriptionStatus Status(SubscriptionStatusType status) => status switch
    {
        SubscriptionStatusType.Active => SubscriptionStatus.Active,
        SubscriptionStatusType.Canceled => SubscriptionStatus.Canceled,
        SubscriptionStatusType.Incomplete => SubscriptionStatus.Incomplete,
        SubscriptionStatusType.IncompleteExpired => SubscriptionStatus.IncompleteExpired,
        SubscriptionStatusType.PastDue => SubscriptionStatus.PastDue,
        SubscriptionStatusType.Trialing => SubscriptionStatus.Trialing,
        SubscriptionStatusType.Unpaid => SubscriptionStatus.Unpaid,
        SubscriptionStatusType.Paused => SubscriptionStatus.Paused,
        _ => SubscriptionStatus.Unrecognized,
    };

    public static SubscriptionProductType Tier(ProductType type) => type switch
    {
        ProductType.Free => SubscriptionProductType.Free,
        ProductType.Trial => SubscriptionProductType.Trial,
        ProductType.Display => SubscriptionProductType.Display,
        ProductType.Workspace => SubscriptionProductType.Workspace,
        ProductType.Unknown => SubscriptionProductType.Unknown,
        _ => SubscriptionProductType.Unrecognized,
    };
}
