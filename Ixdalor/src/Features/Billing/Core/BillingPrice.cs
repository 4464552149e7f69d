using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// A provider price as the client sees it: a provider-independent type the translator at the
/// transport boundary produces, so no Strawberry Shake type reaches any handler or template.
/// </summary>
public sealed record BillingPrice(
    string Id,
    string Currency,
    long AmountCents,
    BillingInterval? Interval,
    int IntervalCount,
    string ProductId,
    string ProductName,
    SubscriptionProductType ProductType);

/// <summary>Cadence vocabulary derived from a billing interval.</summary>
public static class BillingIntervalExtensions
{
    /// <summary>Returns the cadence word ("daily", "weekly", "monthly", "annually") for this interval.</summary>
    public static string Cadence(this BillingInterval interval) => interval switch
    {
        BillingInterval.Day => "daily",
        BillingInterval.Week => "weekly",
        BillingInterval.Month => "monthly",
        _ => "annually",
    };

    /// <summary>Returns the short cadence label ("day", "wk", "mo", "yr") for this interval.</summary>
    public static string Abbreviation(this BillingInterval interval) => interval switch
    {
        BillingInterval.Day => "day",
        BillingInterval.Week => "wk",
        BillingInterval.Month => "mo",
        _ => "yr",
    };
}
