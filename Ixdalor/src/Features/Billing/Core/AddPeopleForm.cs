using System.Collections.Generic;
using System.Linq;

namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// The sheet for adding people to licenses: it works out which tiers it offers, what the chosen people
/// take, and what blocks it.
/// </summary>
public sealed class AddPeopleForm
{
	/// <summary>The note a buyer gets when they add an email and the admins are emailed about it.</summary>
	public const string NewToIxdalorNote =
		"People new to Ixdalor get their license when they sign up with that email. Ixdalor doesn't email them yet, so let them know.";

	/// <summary>Turning one holder's license into someone else's, at the same price.</summary>
	public sealed record Reassignment(string AssignmentId, string From, BillingPrice Price);

	public AddPeopleForm(LicenseRoster roster, IReadOnlyList<BillingPlan> catalog,
		bool canBuy, MoreComesFrom moreComesFrom, bool showsPrices,
		IReadOnlyList<BillingPerson>? adminsToAsk = null,
		LicenseRecipient? presetMember = null, string? presetPriceId = null,
		Reassignment? reassigning = null, bool joinsTrial = false)
	{
		_roster = roster;
		JoinsTrial = joinsTrial;
		CanBuy = canBuy;
		MoreComesFrom = moreComesFrom;
		ShowsPrices = showsPrices;
		AdminsToAsk = adminsToAsk ?? [];
		PresetMember = presetMember;
		Reassigning = reassigning;

		// A reassignment offers only the holder's own price, as one offer with one spare, whatever
		// the catalog holds.
		Offers = reassigning is not null
			? [new LicenseOffer(reassigning.Price, 1, null, null)]
			: LicenseOffer.Offers(roster.Pools, catalog, roster.Room, roster.Shortfall, canBuy);

		// Opens on the preset price if it is offered, else the first tier with spare licenses,
		// else the first tier; null when nothing is offered.
		DefaultOfferId =
			Offers.FirstOrDefault(offer => offer.Id == presetPriceId)?.Id
			?? Offers.FirstOrDefault(offer => offer.Spare > 0)?.Id
			?? Offers.FirstOrDefault()?.Id;
	}

	/// <summary>The tiers to offer.</summary>
	public IReadOnlyList<LicenseOffer> Offers { get; }

	/// <summary>The tier a fresh sheet opens on.</summary>
	public string? DefaultOfferId { get; }

	/// <summary>Whether the signed-in buyer pays themselves.</summary>
	public bool CanBuy { get; }

	/// <summary>Why nobody can pay.</summary>
	public MoreComesFrom MoreComesFrom { get; }

	/// <summary>Whether the offer labels show prices.</summary>
	public bool ShowsPrices { get; }

	/// <summary>
	/// Admins shown only when the buyer cannot pay and nothing else supplies licenses.
	/// </summary>
	public IReadOnlyList<BillingPerson> AdminsToAsk { get; }

	/// <summary>
	/// When set, the sheet ignores typed emails and hands the license to this recipient alone, with
	/// no conflicts.
	/// </summary>
	public LicenseRecipient? PresetMember { get; }

	public Reassignment? Reassigning { get; }

	/// <summary>Whether the buyer is in a workspace that is trialling with no subscription yet.</summary>
	public bool JoinsTrial { get; }

	public string Title =>
		Reassigning is { } reassigning ? "Reassign " + reassigning.From + "'s license"
		: PresetMember is { } member ? "Give " + member.DisplayName + " a license"
		: "Add people";

	public string Subtitle =>
		Reassigning is { } reassigning ? TierName(reassigning.Price) + ". " + reassigning.From + " loses access to this workspace right away."
		: PresetMember is not null ? "Choose the tier."
		: "Each person gets a license at the tier you choose.";

	/// <summary>
	/// A reassignment takes one person, so the placeholder asks for a single email.
	/// </summary>
	public string EmailPlaceholder => Reassigning is not null ? "Enter an email" : "Enter emails, add a comma or space to separate";

	public string NoOffers => CanBuy ? "There are no tiers to choose from right now." : MoreComesFrom.Sentence("No licenses are available");

	/// <summary>One line for an offer: its tier, its price when shown, and how many are spare.</summary>
	public string Label(LicenseOffer offer)
	{
		var parts = new List<string> { TierName(offer.Price) };

		if (ShowsPrices)
			parts.Add(BillingFormatting.Price(offer.Price));

		if (offer.Spare > 0)
			parts.Add($"{offer.Spare} available");

		return string.Join(" · ", parts);
	}

	public static string TierName(BillingPrice price) =>
		price.Interval is { } interval ? price.ProductName + ", " + interval.Cadence() : price.ProductName;

	/// <summary>
	/// Resolves the typed emails against the roster for the chosen tier. An unknown offer id gives
	/// no handout, and then no status line, change or buying.
	/// </summary>
	public Choice Choose(string offerId, IReadOnlyList<string> emails)
	{
		var (resolved, conflicts) = PresetMember is { } member
			? ((IReadOnlyList<LicenseRecipient>)[member], LicenseConflicts.None)
			: LicenseConflicts.Resolve(emails, _roster);
		var offer = Offers.FirstOrDefault(o => o.Id == offerId);
		var handout = offer is null ? null : new LicenseHandout(offer, resolved);
		// Reassigning to more than one person is blocked before the handout's own checks run, so
		// this blocker wins over any other.
		var blocker = Reassigning is not null && resolved.Count > 1
			? new LicenseHandout.Blocker.OnePersonOnly()
			: handout?.BlockerFor(CanBuy, MoreComesFrom, conflicts);

		return new Choice(
			handout,
			blocker,
			StatusLineFor(handout, blocker),
			AdminsToAskNow(blocker),
			Change(handout, blocker),
			Reassigning is not null ? "Reassign" : handout?.ToBuy > 0 ? "Review purchase" : "Assign");
	}

	/// <remarks>
	/// A blocker with a message is shown as a problem; otherwise the handout's summary is shown.
	/// Reassigning prints no summary.
	/// </remarks>
	private StatusLine? StatusLineFor(LicenseHandout? handout, LicenseHandout.Blocker? blocker)
	{
		if (handout is null)
			return null;

		if (blocker is not null)
		{
			// A blocker whose message is null still blocks the change but shows no line.
			var problem = blocker.Message(handout.ToBuy);
			return problem is null ? null : new StatusLine(problem, true);
		}

		return Reassigning is null && handout.Summary.Length > 0 ? new StatusLine(handout.Summary, false) : null;
	}

	/// <summary>
	/// The admins to ask: only when the buyer can't buy, nothing else supplies licenses, and either no
	/// tier is offered or the choice needs buying.
	/// </summary>
	private IReadOnlyList<BillingPerson> AdminsToAskNow(LicenseHandout.Blocker? blocker) =>
		!CanBuy && MoreComesFrom == MoreComesFrom.Admins && (Offers.Count == 0 || blocker is LicenseHandout.Blocker.NeedsBuying)
			? AdminsToAsk
			: [];

	/// <summary>The change to submit for this sheet, or none while it is blocked.</summary>
	private BillingChange? Change(LicenseHandout? handout, LicenseHandout.Blocker? blocker)
	{
		if (handout is null || blocker is not null)
			return null;

		if (Reassigning is { } reassigning)
			return new BillingChange.Reassign(reassigning.AssignmentId, reassigning.From, reassigning.Price, handout.Recipients[0]);

		// Only a trialling workspace sends a seat total, owned plus bought, e.g. 5 owned and 2 to
		// buy gives 7; otherwise 0.
		return new BillingChange.AddPeople(handout, JoinsTrial, JoinsTrial ? _roster.Owned + handout.ToBuy : 0);
	}

	/// <summary>Everything resolved from the sheet for one choice of tier and emails.</summary>
	public sealed record Choice(LicenseHandout? Handout,
		LicenseHandout.Blocker? Blocker,
		StatusLine? StatusLine,
		IReadOnlyList<BillingPerson> AdminsToAskNow,
		BillingChange? Change,
		string SubmitTitle)
	{
		/// <summary>
		/// False when there is no handout, since a null comparison is false.
		/// </summary>
		public bool BuysSomething => Handout?.ToBuy > 0;
	}

	private readonly LicenseRoster _roster;
}

/// <summary>What the sheet says under the tiers, and whether it is a problem.</summary>
public sealed record StatusLine(string Text, bool IsProblem);
