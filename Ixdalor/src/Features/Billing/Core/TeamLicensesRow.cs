using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// What the Team licences section on Billing can tell the owner, given where they are.
///
/// Resolved once from the membership and the account's cards.
///
/// A row that is <see cref="Locked"/> is shown but isn't actionable, and it says what
/// unlocks it, if anything; see <see cref="BillingMembership.CanManageTeamLicenses"/>.
/// </summary>
public abstract record TeamLicensesRow(string Detail)
{
    /// <summary>Licences can be managed from this section.</summary>
    public sealed record Open(string Detail) : TeamLicensesRow(Detail);

    /// <summary>Shown, but not actionable. <paramref name="Unlock"/> is what would open it.</summary>
    public sealed record Locked(string Detail, TeamLicensesUnlock? Unlock) : TeamLicensesRow(Detail);

    /// <summary>Resolved from the membership and the account's cards, so it always agrees with the page the section sits on.</summary>
    public static TeamLicensesRow Resolve(BillingMembership membership, WorkspacePaymentDetails? cards)
    {
        var workspace = membership.Workspace;
        var trialIsEnding = workspace.TrialEndsAt is { } endsAt ? BillingFormatting.DayAndMonth(endsAt) : null;

        // Won't run until a card is on file, or at all for a teammate.
        if (!membership.CanManageTeamLicenses(cards?.DefaultCard is not null))
        {
            if (membership.NeedsCardForTeamLicenses && cards is not null)
            {
                // A card can only unlock the row when the card list loaded; with no cards loaded
                // this falls through to the generic locked text.
                return new Locked(
                    "Add a card to bring your team into the trial. "
                    + $"Their licenses are free until {trialIsEnding ?? "the trial ends"}, then billed with yours.",
                    TeamLicensesUnlock.AddCard);
            }

            // Upgrade is offered only where a tier picker exists; otherwise the row is locked with
            // nothing that would open it.
            var unlock = membership.OffersTierPicker ? TeamLicensesUnlock.Upgrade : (TeamLicensesUnlock?)null;
            return new Locked(
                "Buy licenses for other people and assign them to members of this workspace.",
                unlock);
        }

        // Zero owned licences skips the price and usage lines below, so an open section never
        // reads "0 of 0".
        if (workspace.LicensesOwned == 0)
        {
            return new Open("No licenses yet");
        }

        // The per-person rate shows only to a sole live-licence holder who can change the count;
        // without a price this falls through to the trial or usage lines.
        if (membership.CanChangeLicenseCount && !membership.HasOtherTeamLicenses && membership.HoldsLiveLicense)
        {
            if (membership.License?.Price is { } price)
            {
                var rate = $"{BillingFormatting.Price(price)} each.";
                if (!workspace.IsTrialing)
                {
                    return new Open($"Add people to this workspace. {rate}");
                }

                // A trial with no end date still reads as free rather than naming a day.
                var until = trialIsEnding is null ? "Free during the trial" : $"Free until {trialIsEnding}";
                return new Open($"Add people to your trial. {until}, then {rate}");
            }
        }

        // During the trial nothing has been charged, so the one line that matters is what's coming.
        if (membership.CanChangeTheBill && workspace.IsTrialing)
        {
            // Without a per-person figure the trial line can't say what follows, so usage is shown
            // instead.
            var perPerson = BillingFormatting.SpendPer(workspace.LicenseSpend);
            if (perPerson is not null)
            {
                var plural = workspace.LicensesOwned == 1 ? "1 license" : $"{workspace.LicensesOwned} licenses";
                var free = trialIsEnding is null ? "free during the trial" : $"free until {trialIsEnding}";
                return new Open($"{plural} · {free}, then {perPerson}\nEveryone shares your trial");
            }
        }

        // Usage always leads; spend is appended only for someone who can change the bill and only
        // when a total exists, giving e.g. "3 of 5 · $40 for this workspace".
        var parts = new List<string> { BillingFormatting.LicenseUsage(workspace.LicensesInUse, workspace.LicensesOwned) };

        if (membership.CanChangeTheBill &&
            BillingFormatting.Spend(workspace.LicenseSpend) is { } spend)
        {
            parts.Add($"{spend} for this workspace");
        }

        return new Open(string.Join(" · ", parts));
    }
}
