using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// One Price a license could be taken out from, paired with what taking one looks like here. A held
/// pool and an unheld catalog Price are both an offer; <see cref="Spare"/> says which way it would
/// go.
/// </summary>
public sealed record LicenseOffer(BillingPrice Price, int Spare, int? Room, int? Shortfall = null)
{
    public string Id => Price.Id;

    /// <summary>
    /// Held pools and unheld catalog Prices together, cheapest per month first.
    /// </summary>
    /// <param name="canBuy">When false, only held Prices with seats to spare, so a page does not advertise orders to someone who cannot place one.</param>
    public static IReadOnlyList<LicenseOffer> Offers(
        IReadOnlyList<LicensePool> pools,
        IReadOnlyList<BillingPlan> catalog,
        int? room,
        int? shortfall,
        bool canBuy)
    {
        var offers = pools.Select(pool => new LicenseOffer(pool.Price, pool.Unassigned, room, shortfall)).ToList();
        if (canBuy)
        {
            // Catalog Prices already held as pools are skipped, so each Price id appears once.
            var held = offers.Select(offer => offer.Id).ToHashSet();
            offers.AddRange(
                (catalog ?? [])
                    .Where(plan => plan.ProductType == SubscriptionProductType.Display)
                    .SelectMany(plan => plan.Prices)
                    .Where(price => !held.Contains(price.Id))
                    .Select(price => new LicenseOffer(price, 0, room, shortfall)));
        }
        else
        {
            // Without buying rights, exhausted pools are dropped too, leaving only seats that can
            // be handed out.
            offers.RemoveAll(offer => offer.Spare == 0);
        }
        // Ties on monthly cost fall back to ordinal product name so the order is stable across
        // cultures.
        return offers.OrderBy(offer => MonthlyCents(offer.Price)).ThenBy(offer => offer.Price.ProductName, StringComparer.Ordinal).ToList();
    }

    /// <summary>What one seat of this Price costs a month, for pricing against another Price.</summary>
    private static long MonthlyCents(BillingPrice price) => price.Interval switch
    {
        BillingInterval.Month => price.AmountCents / Math.Max(1, price.IntervalCount),
        BillingInterval.Year => price.AmountCents / Math.Max(1, 12 * price.IntervalCount),
        _ => price.AmountCents,
    };
}
