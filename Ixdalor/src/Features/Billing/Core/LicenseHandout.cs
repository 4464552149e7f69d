namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// The exchange the buyer makes when they buy licenses to hand out.
///
/// They are finding seats for some people. What they send back is the coins they
/// exchange for those seats, so this is boards in, coins out. Money reaches a
/// hand only when a license finds it.
///
/// Built from an offer and the people receiving, its numbers are computed rather
/// than stored, because they are facts about the two inputs and storing them would
/// only let them drift.
/// </summary>
public sealed record LicenseHandout(
    LicenseOffer Offer,
    IReadOnlyList<LicenseRecipient> Recipients)
{
    /// <summary>
    /// The seats these people need that the offer cannot fill out of those the
    /// workspace already holds. Spare seats are used first and cost nothing.
    /// </summary>
    private int Needed => Math.Max(0, Recipients.Count - Offer.Spare);

    /// <summary>
    /// The seats the exchange actually buys. Normally this is what the people
    /// receiving need.
    ///
    /// But the store sells in a fixed minimum and that minimum is per client, not
    /// per order. Sending one license to one person is therefore no cheaper than
    /// sending several, because buying a small number is not offered at all.
    /// </summary>
    public int ToBuy => Needed == 0 ? 0 : Math.Max(Needed, Offer.Shortfall ?? 0);

    /// <summary>Whether the minimum, rather than the number of people, sets the cost, which the buyer should be told.</summary>
    public bool BuysToMinimum => ToBuy > Needed;

    /// <summary>The seats this ends up using from the workspace.</summary>
    public int FromStock => Math.Min(Recipients.Count, Offer.Spare);

    /// <summary>
    /// Why none of this can happen, or null if it can.
    ///
    /// The order of the checks is not arbitrary. A buyer who cannot pay and is also
    /// invited the same license is welcome to both, and being told only that they
    /// cannot pay would hide the other half of it.
    ///
    /// One thing is missing on purpose. The store allowing a client only some of
    /// the minimum is never called here, because by the time this exists that
    /// minimum has already been bought. That one is shown next to the buy button
    /// instead, which is the only place it still means anything.
    /// </summary>
    public Blocker? BlockerFor(bool canBuy, MoreComesFrom moreComesFrom, LicenseConflicts conflicts)
    {
        // This check must come first. With no recipients, Needed and ToBuy are 0, so every later
        // check would pass and return null.
        if (Recipients.Count == 0)
            return new Blocker.Nobody();

        // Conflicts are checked before any payment question, so a buyer who both cannot pay and
        // names an already licensed person hears about the conflict.
        if (conflicts.Licensed.Count > 0)
            return new Blocker.AlreadyLicensed(conflicts.Licensed);

        if (conflicts.Invited.Count > 0)
            return new Blocker.AlreadyInvited(conflicts.Invited);

        // This check comes before canBuy, so a buyer who may not purchase can still hand out seats
        // when the spare ones cover everyone. For example, 3 recipients and 5 spare give Needed 0
        // and ToBuy 0, and this returns null.
        if (ToBuy == 0)
            return null;

        // NeedsBuying carries Spare so the message can say how many are available, including when
        // that is none.
        if (!canBuy)
            return new Blocker.NeedsBuying(Offer.Spare, moreComesFrom);

        // A null Room means no cap applies. The comparison uses ToBuy, so a purchase raised to the
        // store minimum can exceed the room even when the people alone would fit. For example, 5
        // recipients, 2 spare and a Shortfall of 10 give Needed 3 and ToBuy 10, which is blocked
        // when Room is 4.
        if (Offer.Room is { } room && ToBuy > room)
            return new Blocker.OverCap(room);

        return null;
    }

    /// <summary>
    /// What the buyer is about to do now that all of this has been settled. It goes
    /// on the confirmation page, where they are still able to turn it away.
    ///
    /// These two numbers are the ones that move you between the spare and New
    /// workspace pages, so they are what decides whether it reads as confirmation
    /// rather than news. When nothing moves and the buyer is buying only what they
    /// are handing out, it says that plainly instead, because "buys 3 more" there
    /// is their own three licenses and is what reads like a bill.
    /// </summary>
    public string Summary
    {
        get
        {
            var name = Offer.Price.ProductName;

            // Arm order matters: the minimum arm must precede (0, 1) and (0, var b), or a buy
            // raised to the minimum would read as a plain purchase. With spare seats in use, the
            // last arm still applies even when the minimum sets ToBuy, so the minimum is not
            // mentioned there. (0, 0) occurs only with no recipients, giving an empty line.
            return (FromStock, ToBuy) switch
            {
                (0, 0) => "",
                (0, _) when BuysToMinimum =>
                    $"Buys {ToBuy} {name} licenses, the fewest this workspace can hold, and assigns {Recipients.Count} of them.",
                (0, 1) => $"Buys 1 {name} license.",
                (0, var b) => $"Buys {b} {name} licenses.",
                (1, 0) => $"Uses 1 available {name} license. Nothing is charged.",
                (var s, 0) => $"Uses {s} available {name} licenses. Nothing is charged.",
                (var s, var b) => $"Uses {s} available {name} license{(s == 1 ? "" : "s")} and buys {b} more.",
            };
        }
    }

    /// <summary>The reason one particular exchange cannot happen.</summary>
    public abstract record Blocker
    {
        /// <summary>
        /// The private constructor limits Blocker to the records nested here, so the switch in
        /// Message sees only these cases.
        /// </summary>
        private Blocker() { }

        /// <summary>Message for a specific number of licenses rather than whatever this was made with being the only basis for it.</summary>
        public string? Message(int toBuy) => this switch
        {
            AlreadyLicensed a =>
                $"{BillingCopy.List(a.Names)} already {(a.Names.Count == 1 ? "has" : "have")} a license in this workspace.",
            AlreadyInvited a =>
                $"{BillingCopy.List(a.Emails)} already {(a.Emails.Count == 1 ? "has" : "have")} a license waiting for them.",
            NeedsBuying a
                => a.From.Sentence(a.Spare != 0
                    ? $"Only {a.Spare} at this tier are available"
                    : "No licenses at this tier are available"),
            OnePersonOnly => "A license goes to one person.",
            OverCap a => a.Room == 0
                ? "This workspace already holds as many licenses as it can. Talk to us about enterprise for more."
                : $"This workspace can buy {a.Room} more {(a.Room == 1 ? "license" : "licenses")}, and this needs {toBuy}.",
            _ => null,
        };

        // "No one chosen" is wrong on its face: the people a page already names are chosen.
        public sealed record Nobody : Blocker;

        public sealed record AlreadyLicensed(IReadOnlyList<string> Names) : Blocker;

        public sealed record AlreadyInvited(IReadOnlyList<string> Emails) : Blocker;

        public sealed record NeedsBuying(int Spare, MoreComesFrom From) : Blocker;

        /// <summary>The store would not sell this many at once, which is not something the buyer can fix by buying it.</summary>
        public sealed record OverCap(int Room) : Blocker;

        public sealed record OnePersonOnly : Blocker;
    }
}
