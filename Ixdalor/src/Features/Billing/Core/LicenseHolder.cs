namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// A person holding (or who could hold) a license.
/// </summary>
public sealed record LicenseHolder(
	string Id,
	string UserId,
	string DisplayName,
	string Email,
	Uri? AvatarUrl,
	WorkspaceRole Role,
	BillingPrice? Price
	);
