/*
 * Models a saved card: it turns the raw brand, last four digits and expiry into display text,
 * decides whether removal must be refused, and classifies expiry against a given clock.
 */
using System;
using System.Linq;
using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Billing.Core;

public sealed record BillingPaymentMethod(
  string Id,
    string Brand,
    string Last4,
    int ExpMonth,
    int ExpYear,
    bool IsDefault
)
{
  /// <summary>
  /// Known brand codes map to fixed names, and an empty or unknown brand shows as Card; any other
  /// brand is capitalised, so maestro becomes Maestro.
  /// </summary>
  public string DisplayBrand => Brand.ToLowerInvariant() switch
  {
    "visa" => "Visa",
    "mastercard" => "Mastercard",
    "amex" => "American Express",
    "discover" => "Discover",
    "diners" => "Diners Club",
    "jcb" => "JCB",
    "unionpay" => "UnionPay",
    "eftpos_au" => "Eftpos Australia",
    "link" => "Link",
    "cartes_bancaires" => "Cartes Bancaires",
    "" or "unknown" => "Card",
    _ => char.ToUpperInvariant(Brand[0]) + Brand[1..].ToLowerInvariant()
  };

  public string DisplayName => $"{DisplayBrand} ···· {Last4}";

  public string DisplayExpiry => $"{ExpMonth:00} / {ExpYear:0000}";

  public string? RemovalRefusal(WorkspaceSubscription? subscription)
  {
    // Removal is refused only when every condition holds: this card is the default, a subscription
    // exists and isn't set to cancel at period end, its status is honoured, and it has a Display
    // item.
    if (IsDefault &&
        subscription is { CancelsAtPeriodEnd: false } &&
        subscription.Status.IsHonoured() &&
        subscription.Items.Any(item => item.Price.ProductType == SubscriptionProductType.Display))
    {
      return
        "This card pays for your plan. Make another card the default, or cancel the plan, to remove it.";
    }

    return null;
  }

  public CardExpiry Expiry(
    DateTimeOffset now,
    TimeZoneInfo? timeZone = null
  )
  {
    // A malformed month or year from an unexpected payment back-end is
    // unknowable, not silently expired.
    if (ExpMonth is < 1 or > 12 || ExpYear is < 1 or > 9998)
    {
      return CardExpiry.Valid;
    }

    var zone = timeZone ?? TimeZoneInfo.Local;
    var firstOfExpiryMonth = new DateTime(ExpYear, ExpMonth, 1, 0, 0, 0, DateTimeKind.Unspecified);
    var firstOfFollowingMonth = firstOfExpiryMonth.AddMonths(1);
    // Both sides are wall-clock times in the chosen zone, so a card expiring in month 3 stays
    // valid until the 1st of month 4, and is expiring soon once now plus a month reaches that day.
    var nowLocal = TimeZoneInfo.ConvertTime(now, zone).DateTime;

    if (nowLocal >= firstOfFollowingMonth)
    {
      return CardExpiry.Expired;
    }

    return nowLocal.AddMonths(1) >= firstOfFollowingMonth
      ? CardExpiry.ExpiringSoon
      : CardExpiry.Valid;
  }
}
