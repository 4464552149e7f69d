namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// A coupon as the client sees it: its code, a percent or fixed amount off, and how long it runs.
/// </summary>
public sealed record BillingDiscount(
    string Code,
    double? PercentOff,
    long? AmountOffCents,
    string? Currency,
    DiscountRun Duration,
    int? DurationInMonths);
