using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Billing.Core;

/// <summary>What a plan change would cost: the amount due today, the credit for the unused part
/// of the old plan, any discount, the next charge and, where it applies, when the trial ends.</summary>
public sealed record ChargeQuote(
    long DueTodayCents,
    string Currency,
    long ProrationCreditCents,
    BillingDiscount? Discount,
    long NextChargeCents,
    DateTimeOffset? NextChargeAt,
    DateTimeOffset ProratedAt,
    DateTimeOffset? TrialEndsAt = null);

/// <summary>A workspace member picked for a tier change, with the price their license moves from.</summary>
public sealed record TierChangeHolder(string WorkspaceUserId, string Name, bool IsViewer, BillingPrice From)
{
    /// <summary>What the change reads as — tier names between two plans of the same product,
    /// product names across products.</summary>
    public (string From, string To) Names(BillingPrice to) =>
        From.ProductId == to.ProductId
            ? (AddPeopleForm.TierName(From), AddPeopleForm.TierName(to))
            : (From.ProductName, to.ProductName);
}

/// <summary>
/// Display text for cancellation reasons; any value not listed, including Other, shows as
/// "Something else".
/// </summary>
public static class CancellationReasons
{
    /// <summary>The checkbox text for each offered reason.</summary>
    public static string Label(this CancellationReason reason) => reason switch
    {
        CancellationReason.TooExpensive => "It costs too much",
        CancellationReason.MissingFeatures => "It's missing something I need",
        CancellationReason.SwitchedService => "I'm using something else",
        CancellationReason.Unused => "I'm not using it",
        CancellationReason.TooComplex => "It's harder to use than I expected",
        CancellationReason.LowQuality => "It didn't work well enough",
        CancellationReason.CustomerService => "Support wasn't good enough",
        _ => "Something else",
    };

    /// <summary>Whether the reason asks for a comment.</summary>
    public static bool WantsComment(this CancellationReason reason) => reason == CancellationReason.Other;
}

/// <summary>
/// Fixed English wording for billing screens; amounts and dates go through BillingFormatting so
/// they share one culture and date style.
/// </summary>
public static class BillingCopy
{
    /// <summary>The personal workspace's own name.</summary>
    public const string PersonalWorkspaceLabel = "Your workspace";

    /// <summary>The same name for use in the middle of a sentence.</summary>
    public const string PersonalWorkspaceLabelInline = "your workspace";

    /// <summary>
    /// Shown to someone who already owns a personal workspace, pointing them to support for a
    /// separate Enterprise one.
    /// </summary>
    public const string AlreadyOwnsPersonalWorkspace =
        "You already own your workspace. To set up a separate Enterprise workspace, contact support.";

    /// <summary>
    /// Explains team licence purchase, separate from a person's own licence.
    /// </summary>
    public const string TeamLicensesInvitation =
        "Buy licenses for other people and assign them to members of this workspace.";

    /// <summary>
    /// Exactly one gets the singular; zero and negatives read as plural, e.g. "0 matches".
    /// </summary>
    public static string MatchCount(int count) => count == 1 ? "1 match" : $"{count} matches";

    /// <summary>When the next charge falls due and, if known, the card it goes to. <c>null</c> when
    /// there is no upcoming charge.</summary>
    public static string? NextChargeSummary(WorkspaceSubscription? subscription, BillingPaymentMethod? card) =>
        subscription?.UpcomingChargeAt is not { } at
            ? null
            : "Next charge " + BillingFormatting.Date(at) + (card is null ? "" : " to " + card.DisplayName);

    /// <summary>"and N other workspaces" — <c>null</c> when there are none.</summary>
    public static string? OtherWorkspaces(int count) => count switch
    {
        > 1 => $"and {count} other workspaces",
        1 => "and 1 other workspace",
        _ => null,
    };

    /// <summary>Items in a row of text ("A, B and C").</summary>
    public static string List(IReadOnlyList<string> items) => items.Count switch
    {
        0 => "",
        1 => items[0],
        _ => string.Join(", ", items.Take(items.Count - 1)) + " and " + items[^1],
    };

    /// <summary>A personal workspace's name, from its owner's first name. Falls back to "Your
    /// Workspace" when the display name carries no usable name.</summary>
    public static string PersonalWorkspaceName(string ownerDisplayName) =>
        ownerDisplayName.Split(' ', StringSplitOptions.RemoveEmptyEntries).FirstOrDefault() is { Length: > 0 } first
            ? first + "'s Workspace"
            : "Your Workspace";

    /// <summary>What a discount does, and for how long.</summary>
    public static string DiscountSummary(BillingDiscount discount)
    {
        // A percentage takes precedence over a fixed amount; 12.5 reads "12.5% off" and 10 reads
        // "10% off", since "0.##" drops trailing zeros.
        var amount = discount.PercentOff is { } percent
            ? percent.ToString("0.##", BillingFormatting.Culture) + "% off"
            : discount is { AmountOffCents: { } cents, Currency: { } currency }
                ? BillingFormatting.Amount(cents, currency) + " off"
                : null;
        // Neither a percentage nor a complete amount-and-currency pair is present, so no figure
        // can be shown and a generic sentence is used instead.
        if (amount is null)
            return "A discount is applied to this charge";
        // A repeating discount without a month count still gets a sentence, worded as a limited
        // time rather than a number of months.
        return discount.Duration switch
        {
            DiscountRun.Once => amount + " your next invoice",
            DiscountRun.Repeating when discount.DurationInMonths is { } months =>
                $"{amount} for {months} month{(months == 1 ? "" : "s")}",
            DiscountRun.Repeating => amount + " for a limited time",
            DiscountRun.Forever => amount + " every invoice",
            _ => amount,
        };
    }

    /// <summary>A notice about a card that has expired or is about to, naming the card and the
    /// charge that would fail — or <c>null</c> when nothing is wrong with it.</summary>
    public static string? ExpiringCardNotice(
        BillingPaymentMethod? card, WorkspaceSubscription subscription,
        DateTimeOffset now, TimeZoneInfo? timeZone = null) => card?.Expiry(now, timeZone) switch
        {
            null or CardExpiry.Valid => null,
            var expiry =>
                $"{card!.DisplayName} {(expiry == CardExpiry.Expired ? "has expired" : "expires " + card.DisplayExpiry)}. " +
                (subscription?.UpcomingChargeAt is not { } at
                    ? "Add a new card to keep this workspace working."
                    : $"Your {BillingFormatting.Date(at)} charge will fail without a new card."),
        };

    /// <summary>"5 days left" / "1 day left".</summary>
    public static string DaysLeft(int days) => days == 1 ? "1 day left" : $"{days} days left";

    /// <summary>The line for a licence that is part of someone else's trial, with the trial's end.</summary>
    public static string PartOfTrial(string payer, DateTimeOffset endsAt) =>
        "Part of " + payer + "'s trial · ends " + BillingFormatting.Date(endsAt);

    /// <summary>The line for a licence someone else pays for.</summary>
    public static string PaidByOthersTrial(string payer) =>
        payer + " pays for this license. There is nothing for you to buy or choose.";

    /// <summary>The first word of a display name; an email address is returned whole.</summary>
    public static string FirstName(string displayName) =>
        displayName.Contains('@')
            ? displayName
            : displayName.Split(' ', StringSplitOptions.RemoveEmptyEntries).FirstOrDefault() ?? displayName;

    /// <summary>
    /// Always appends "'s", even to names ending in s, e.g. "James's".
    /// </summary>
    public static string Possessive(string name) => name + "'s";

    /// <summary>An amount with the billing period of <paramref name="like"/>, when it has one.</summary>
    public static string PerPeriod(long cents, string currency, BillingPrice like) =>
        BillingFormatting.Amount(cents, currency) is var amount && BillingFormatting.Per(like) is { } per ? amount + " " + per : amount;

    /// <summary>
    /// Singular only for a count of one; 3 and "Pro" give "3 Pro licenses · trial to May 23".
    /// </summary>
    public static string TrialPurchaseLine(int count, string tier, DateTimeOffset trialEndsAt) =>
        (count == 1 ? "1 " + tier + " license" : $"{count} {tier} licenses") + " · trial to " + BillingFormatting.DayAndMonth(trialEndsAt);

    /// <summary>What will be charged once the trial ends, and to which card.</summary>
    public static string TrialFirstCharge(DateTimeOffset trialEndsAt, int licenses, long cents, string currency, BillingPrice like, BillingPaymentMethod? card) =>
        $"On {BillingFormatting.Date(trialEndsAt)} your {licenses} licenses start at {PerPeriod(cents, currency, like)}, charged to {card?.DisplayName ?? "the card on file"}.";

    /// <summary>What the purchase will be billed as once the trial ends.</summary>
    public static string BillFromTrialEnd(DateTimeOffset trialEndsAt, long cents, string currency, BillingPrice like) =>
        $"From {BillingFormatting.Date(trialEndsAt)}: {PerPeriod(cents, currency, like)}.";

    /// <summary>The proration credit, if any, applied to the next invoice, then the next charge and
    /// when it falls due.</summary>
    public static string CreditThenBill(long creditCents, long nextCents, string currency, BillingPrice like, DateTimeOffset nextChargeAt)
    {
        // The next charge and its date are built once and shared by both wordings, so only the
        // credit clause differs between them.
        var price = PerPeriod(nextCents, currency, like) + " from " + BillingFormatting.Date(nextChargeAt);
        // A zero or negative credit is left out rather than shown as "Credit of $0.00".
        return creditCents > 0
            ? $"Credit of {BillingFormatting.Amount(creditCents, currency)} applied to your next invoice, then {price}."
            : $"Then {price}.";
    }

    /// <summary>The second sentence of "Add payment method": the next charge for a subscription that
    /// is active or owes money, otherwise the first.</summary>
    public static string NoCardOnFileDetail(WorkspaceSubscription? subscription) =>
        subscription?.Status is SubscriptionStatus.Active or SubscriptionStatus.PastDue or SubscriptionStatus.Unpaid
            ? "Add one before this workspace's next charge."
            : "Add one before this workspace's first charge.";
}

/// <summary>Value-to-display conversions shared by every surface that formats billing data.</summary>
public static class BillingFormatting
{
    /// <summary>The culture billing amounts are formatted in; settable internally so tests can pin a
    /// deterministic culture.</summary>
    public static CultureInfo Culture { get; internal set; } = CultureInfo.CurrentCulture;

    /// <summary>
    /// Concurrent so lookups from several threads can fill the cache without locking; a value may
    /// be computed twice, but both results are the same.
    /// </summary>
    private static readonly ConcurrentDictionary<string, string?> CurrencySymbols = new();

    /// <summary>
    /// Dates are always written with US month names, whatever the billing culture, so the "MMM d,
    /// yyyy" wording stays fixed across the app's sentences.
    /// </summary>
    private static readonly CultureInfo DateCulture = CultureInfo.GetCultureInfo("en-US");

    /// <summary>Amounts are integer cents; the currency picks the display format. A code with no
    /// known symbol falls back to a plain two-decimal figure plus the uppercased code.</summary>
    public static string Amount(long cents, string currency)
    {
        // Decimal division keeps cents exact: 1999 becomes 19.99 with no binary rounding error.
        var units = cents / 100m;
        // Uppercased so "usd" and "USD" share one cache entry and compare equal to ISO codes.
        var code = currency.ToUpperInvariant();
        var symbol = CurrencySymbol(code);
        if (symbol is null)
            return units.ToString("N2", Culture) + " " + code;
        // The culture's number format is cloned because the shared instance may be read-only, and
        // changing it would alter formatting for every other caller.
        var format = (NumberFormatInfo)Culture.NumberFormat.Clone();
        format.CurrencySymbol = symbol;
        // Two decimals are forced because amounts are whole cents, so a culture whose default
        // currency digits differ still shows, say, 1234 cents as 12.34 with the chosen symbol.
        format.CurrencyDecimalDigits = 2;
        return units.ToString("C", format);
    }

    /// <summary>The symbol for a currency code: the display culture's own when its region uses that
    /// code; otherwise the symbol of a region that uses it, unless another currency shares that
    /// symbol. <c>null</c> when no unambiguous symbol is found.</summary>
    private static string? CurrencySymbol(string code) =>
        // Keyed on the culture as well as the code, since the answer depends on the display culture.
        CurrencySymbols.GetOrAdd(Culture.Name + "|" + code, _ =>
        {
            // True only when the culture has region data and that region's ISO currency is the
            // requested code.
            var cultureUses = (CultureInfo culture) =>
                TryRegion(culture, out var region) && region.ISOCurrencySymbol == code;
            // The display culture's own symbol wins when its region uses this code, so a reader
            // sees their local form before any other region's symbol is considered.
            if (cultureUses(Culture))
                return Culture.NumberFormat.CurrencySymbol;

            // Every specific culture is scanned once per culture and code pair; the cache above
            // keeps this cost to the first call for each pair.
            var regions = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .Select(culture => TryRegion(culture, out var region) ? region : null!)
                .OfType<RegionInfo>().ToList();
            var symbol = regions.FirstOrDefault(region => region.ISOCurrencySymbol == code)?.CurrencySymbol;
            // A symbol that another currency also uses is rejected, so an ambiguous sign such as a
            // dollar sign shared across several currency codes falls back to the plain figure and
            // code in Amount rather than misleading the reader.
            return symbol is not null && regions.Any(region => region.CurrencySymbol == symbol && region.ISOCurrencySymbol != code) ? null : symbol;
        });

    /// <summary><see cref="RegionInfo"/> throws for a culture it has no region data for; this turns
    /// that into "unknown" rather than an exception.</summary>
    private static bool TryRegion(CultureInfo culture, out RegionInfo region)
    {
        try
        {
            region = new RegionInfo(culture.Name);
            return true;
        }
        catch (ArgumentException)
        {
            // Callers must check the return value before touching the region; it is null on
            // failure.
            region = null!;
            return false;
        }
    }

    /// <summary>A price as a currency amount and the period it recurs on.</summary>
    public static string Price(BillingPrice price) =>
        Amount(price.AmountCents, price.Currency) is var amount && Per(price) is { } per ? amount + " " + per : amount;

    /// <summary>"/ mo" for a count of one, "/ 2 mo" otherwise; <c>null</c> for a price with no
    /// interval.</summary>
    public static string? Per(BillingPrice price) =>
        price.Interval is not { } interval
            ? null
            : price.IntervalCount <= 1
                ? "/ " + interval.Abbreviation()
                : $"/ {price.IntervalCount} {interval.Abbreviation()}";

    /// <summary>The spend per billing period, joined with "+" — "$50 / mo + $240 / yr";
    /// <c>null</c> when nothing is billed.</summary>
    public static string? Spend(IReadOnlyList<LicenseSpend> spend) =>
        spend.Count == 0
            ? null
            : string.Join(" + ", spend.Select(s => Amount(s.Cents, s.Currency) + " " + s.Interval.Cadence()));

    /// <summary>What an annual amount works out to per month, rounded to the nearest cent.</summary>
    public static string AmountPerMonth(long annualCents, string currency) =>
        Amount((long)Math.Round(annualCents / 12.0, MidpointRounding.AwayFromZero), currency);

    /// <summary>The product's name and its price ("Pro · $50 / mo").</summary>
    public static string TierAndPrice(BillingPrice price) => price.ProductName + " · " + Price(price);

    /// <summary>
    /// Zero reads as plural, "0 members".
    /// </summary>
    public static string MemberCount(int count) => count == 1 ? "1 member" : $"{count} members";

    /// <summary>"X of Y licenses in use".</summary>
    public static string LicenseUsage(int inUse, int owned) =>
        $"{inUse} of {owned} {(owned == 1 ? "license" : "licenses")} in use";

    /// <summary>A local date as "May 23, 2026", without time of day.</summary>
    public static string Date(DateTimeOffset date) =>
        date.ToLocalTime().ToString("MMM d, yyyy", DateCulture);

    /// <summary>Month and day, as "May 23".</summary>
    public static string DayAndMonth(DateTimeOffset date) =>
        date.ToLocalTime().ToString("MMM d", DateCulture);

    /// <summary>The same "+"-joined amounts as <see cref="Spend"/>, each with an abbreviated period
    /// suffix; <c>null</c> when nothing is billed.</summary>
    public static string? SpendPer(IReadOnlyList<LicenseSpend> spend) =>
        spend.Count == 0
            ? null
            : string.Join(" + ", spend.Select(s => Amount(s.Cents, s.Currency) + " / " + s.Interval.Abbreviation()));

    /// <summary>A short local date for compact tables.</summary>
    public static string ShortDate(DateTimeOffset date) =>
        date.ToLocalTime().ToString("d", Culture);

    /// <summary>Two-letter monogram from a name or email, for a bare avatar placeholder.</summary>
    public static string Initials(string name)
    {
        // Only the first two words count, so "Ana Maria Lopez" gives "AM"; taking a text element
        // rather than a char keeps a surrogate pair or combining sequence whole.
        var initials = string.Concat(name.Split(' ', StringSplitOptions.RemoveEmptyEntries)
            .Take(2)
            .Select(word => StringInfo.GetNextTextElement(word).ToUpperInvariant()));
        // An empty or all-space name yields no letters, so a question mark stands in to keep the
        // avatar from being blank.
        return initials.Length == 0 ? "?" : initials;
    }
}
