using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalor.Features.Billing.Core;

/// <summary>Why an email cannot be handed a license straight away.</summary>
public sealed record LicenseConflicts(IReadOnlyList<string> Licensed,
                                      IReadOnlyList<string> Invited)
{
	/// <summary>Nothing conflicts.</summary>
	public static readonly LicenseConflicts None = new([], []);

	/// <summary>
	/// Looks each of <paramref name="emails"/> up in <paramref name="roster"/>: the people who can take a
	/// license, and who already holds one or has an invite that reserves one.
	/// </summary>
	public static (IReadOnlyList<LicenseRecipient> Recipients, LicenseConflicts Conflicts) Resolve(
		IEnumerable<string> emails, LicenseRoster roster)
	{
		var recipients = new List<LicenseRecipient>();
		var licensed = new List<string>();
		var invited = new List<string>();

		foreach (var email in emails)
		{
			// An invited row is matched on its invite's email, any other row on its person's
			// email, ignoring case. Only the first matching row counts.
			var row = roster.Rows.FirstOrDefault(r => string.Equals((r as LicenseRow.Invited)?.Invite.Email ?? r.Person?.Email, email, StringComparison.OrdinalIgnoreCase));

			if (row is LicenseRow.Assigned assigned)
				licensed.Add(assigned.Holder.DisplayName);
			else if (row is LicenseRow.Unlicensed unlicensed)
				recipients.Add(new LicenseRecipient.Member(unlicensed.Holder.UserId, unlicensed.Holder.DisplayName));
			else if (row is LicenseRow.Invited { Invite: { ReservesLicense: true } invite })
				invited.Add(invite.Email);
			else recipients.Add(new LicenseRecipient.Email(email));
		}

		// Duplicate emails are not merged, so the same address can appear twice in either list.
		return (recipients, new LicenseConflicts(licensed, invited));
	}
}
