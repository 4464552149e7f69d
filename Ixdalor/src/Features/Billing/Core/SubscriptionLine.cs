using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// A confirmed view of one subscription line returned by the membership plane: the subscription
/// item, its quantity, its current-period end, and its price.
/// </summary>
public sealed record SubscriptionLine(string Id, int Quantity, DateTimeOffset CurrentPeriodEnd, BillingPrice Price);
