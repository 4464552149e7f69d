using System.Text;

namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// One row of grid data: a person, a pending invite, or a spare license,
/// plus the tier (product) the license corresponds to.
/// </summary>
public abstract record LicenseRow
{
	/// <summary>
	/// The constructor is private, so only the nested records can derive from LicenseRow; the
	/// switches over the four cases stay exhaustive and their default arms are unreachable.
	/// </summary>
	private LicenseRow()
	{
	}

	/// <summary>
	/// A seat assigned (or marked as assigned) to a person.
	/// </summary>
	/// <param name="Holder">The person.</param>
	/// <param name="IsOwner">The person holds the workspace's owner role.</param>
	/// <param name="IsViewer">The person is a billing viewer rather than a member.</param>
	/// <param name="IsBuyersOwn">
	/// The license is the buyer's own; it cannot be taken back.
	/// </param>
	public sealed record Assigned(
		LicenseHolder Holder,
		bool IsOwner,
		bool IsViewer,
		bool IsBuyersOwn
		) : LicenseRow;

	/// <summary>A person who is entitled but holds no license.</summary>
	public sealed record Unlicensed(LicenseHolder Holder) : LicenseRow;

	/// <summary>A pending invite.</summary>
	public sealed record Invited(LicenseInvite Invite) : LicenseRow;

	/// <summary>
	/// A surplus slot: some quantity of this tier is held but no person is tied to it.
	/// </summary>
	public sealed record Spare(BillingPrice AtPrice, int Count) : LicenseRow;

	/// <summary>A stable grid key: one row per holder, invite, or spare tier.</summary>
	public string Id => this switch
	{
		Assigned assigned => "assigned-" + assigned.Holder.Id,
		Unlicensed unlicensed => "unlicensed-" + unlicensed.Holder.Id,
		Invited(var invite) => "invited-" + invite.Id,
		Spare(var atPrice, _) => "spare-" + atPrice.Id,
		_ => throw new InvalidOperationException()
		};

	/// <summary>
	/// The person this row represents, absent for invites and spares.
	/// </summary>
	public LicenseHolder? Person => this switch
	{
		Assigned(var holder, _, _, _) => holder,
		Unlicensed(var holder) => holder,
		_ => null
		};

	/// <summary>The tier this row's license corresponds to, when the backend knows it.</summary>
	public BillingPrice? Price => this switch
	{
		Invited(var invite) => invite.Price,
		Spare(var atPrice, _) => atPrice,
		_ => Person?.Price
		};

	/// <summary>
	/// The license can be taken back: held and not the buyer's own, or reserved
	/// against a seat-reserving invite.
	/// </summary>
	public bool CanTakeBack => this switch
	{
		Assigned(_, _, _, var isBuyersOwn) => !isBuyersOwn,
		Invited(var invite) => invite.ReservesLicense,
		_ => false
		};

	/// <summary>
	/// The whole invite can be withdrawn: a seat-less one. A seat-reserving
	/// invite takes its license back through the unlicense action instead.
	/// </summary>
	public bool CanBeWithdrawn => this is Invited { Invite: { } invite } && !invite.ReservesLicense;

	/// <summary>
	/// The role a row represents: a pending invite's, or the person's. Spares have none.
	/// </summary>
	public WorkspaceRole? Role => this switch
	{
		Invited(var invite) => invite.Role,
		_ => Person?.Role
		};

	/// <summary>
	/// The license can be reassigned: it can be taken back and its tier is known.
	/// </summary>
	public bool CanReassign => CanTakeBack && Price is not null;

	/// <summary>
	/// The row's person can receive a license: an entitled member who holds none.
	/// </summary>
	public bool CanReceive => this is Unlicensed;

	/// <summary>
	/// The row's tier can change: it is an assigned seat that carries a tier to change from.
	/// </summary>
	public bool CanChangeTier => this is Assigned(var holder, _, _, _) && holder?.Price is not null;

	/// <summary>
	/// The row is relevant to the free-text query: by the person's name and email or
	/// the invite's email, and by tier; a spare is just its tier.
	/// </summary>
	public bool Matches(string query) =>
		(this switch
		{
			Invited(var invite) => new string?[] { invite.Email },
			Spare => Array.Empty<string?>(),
			_ => new string?[] { Person!.DisplayName, Person.Email }
			})
			.Append(Price?.ProductName)
			.Any(needle => needle?.Contains(query, StringComparison.CurrentCultureIgnoreCase) ?? false);

	/// <inheritdoc />
	public override string ToString()
	{
		// Overriding ToString on the abstract record is not inherited by the derived records'
		// synthesized ToString; each nested record still prints its own name and members.
		var builder = new StringBuilder();

		// The base name is written rather than GetType().Name, so every case prints as LicenseRow
		// regardless of which nested record it is.
		builder.Append(nameof(LicenseRow));
		builder.Append(" { ");

		// PrintMembers writes the record's properties and returns true only when it wrote any; the
		// space then separates them from the closing brace, so an empty row prints "LicenseRow {
		// }".
		if (PrintMembers(builder))
		{
			builder.Append(' ');
		}

		builder.Append('}');
		
		return builder.ToString();
		}
	}
