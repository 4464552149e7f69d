using System;

namespace Ixdalor.Features.Billing.Core;


/// <summary>
/// Core data types for the Workspace Billing surface. Plain records
/// with no platform dependencies so detail/security/tests can consume
/// them without pulling in GraphQL transport assemblies.
/// </summary>

/// <summary>Display-facing identity attached to a member, invitee, or workspace.</summary>
public sealed record BillingPerson(
    string Id,
    string DisplayName,
    string Email,
    Uri? AvatarUrl);

/// <summary>One license pool: tier, seat economics, and utilization counters.</summary>
public sealed record LicensePool(
    BillingPrice Price,
    int Quantity,
    int Assigned,
    int Invited,
    int Unassigned,
    int? Cap);

/// <summary>A billing problem requiring visible notice before access ends.</summary>
public sealed record DunningNotice(
    DateTimeOffset FailedAt,
    DateTimeOffset? NextAttemptAt,
    DateTimeOffset? AccessEndsAt,
    string? CardLast4);

/// <summary>One row in the sidebar workspace selector.</summary>
public sealed record BillingWorkspaceRow(
    string Id,
    BillingMembership Membership,
    bool IsSelected)
{
    /// <summary>
    /// Computed on each access from Membership, so a row rebuilt with a new membership never holds
    /// a stale workspace.
    /// </summary>
    public BillingWorkspace Workspace => Membership.Workspace;

    /// <summary>
    /// Owners always see "Owner" rather than their membership role's display name. The text joins
    /// role and member count with a middle dot, e.g. "Owner · 12 members" if MemberCount formats
    /// that way.
    /// </summary>
    public string Subtitle =>
        $"{(Workspace.IsOwnedByViewer ? "Owner" : Membership.Role.DisplayName())} · {BillingFormatting.MemberCount(Workspace.MemberCount)}";

    /// <summary>
    /// Null when the membership carries no license summary.
    /// </summary>
    public LicenseSummary? LicenseSummary => Membership.LicenseSummary;

    public string Chip => Workspace.KindChip;
}
