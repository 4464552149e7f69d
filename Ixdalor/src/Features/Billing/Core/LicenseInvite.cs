using System;

namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// An invitation to join the workspace. <see cref="ReservesLicense"/> tells
/// whether it holds a paid license.
/// </summary>
public sealed record LicenseInvite(
    string Id,
    string Email,
    WorkspaceRole Role,
    bool ReservesLicense,
    BillingPrice Price,
    DateTimeOffset? InvitedAt);
