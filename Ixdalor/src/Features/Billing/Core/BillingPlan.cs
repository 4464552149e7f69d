/*
 * Describes a plan with its product type, features and prices, and looks up a price by billing
 * interval.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Billing.Core;

public sealed record BillingPlan(
  string Id,
  string Name,
  SubscriptionProductType ProductType,
  IReadOnlyList<string> Features,
  IReadOnlyList<BillingPrice> Prices
)
{
  /// <summary>
  /// Returns the first price for the interval, or null when the plan has none.
  /// </summary>
  public BillingPrice? PriceFor(BillingInterval interval) =>
    Prices.FirstOrDefault(price => price.Interval == interval);

  public bool IsFree => ProductType == SubscriptionProductType.Free;
}
