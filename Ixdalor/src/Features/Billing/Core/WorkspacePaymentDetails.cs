/*
 * Groups a workspace's saved cards with the billed-to name and email.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ixdalor.Features.Billing.Core;

public sealed record WorkspacePaymentDetails(
  IReadOnlyList<BillingPaymentMethod> Cards,
  string BilledToEmail,
  string BilledToName
)
{
  public bool HasCardOnFile => Cards.Count > 0;

  /// <summary>
  /// Returns the first card flagged default, or null if none is.
  /// </summary>
  public BillingPaymentMethod? DefaultCard => Cards.FirstOrDefault(card => card.IsDefault);
}
