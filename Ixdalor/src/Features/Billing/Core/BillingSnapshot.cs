using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalor.Features.Billing.Core;

public sealed record BillingSnapshot(
    string UserId,
    string UserDisplayName,
    IReadOnlyList<BillingMembership> Memberships)
{
    /// <summary>
    /// An enterprise workspace never counts as the customer's own, even when the viewer owns it.
    /// </summary>
    public BillingMembership? OwnWorkspace =>
        Memberships.FirstOrDefault(m => m.Workspace.IsOwnedByViewer && !m.Workspace.IsEnterprise);

    public IReadOnlyList<BillingMembership> MembershipsByName =>
        Memberships.OrderBy(m => m.Workspace.DisplayName, StringComparer.CurrentCultureIgnoreCase).ToList();

    /// <summary>Workspaces where the customer can sign in but does not own the workspace.</summary>
    public IReadOnlyList<BillingMembership> MembershipsLicensedByOthers =>
        Memberships.Where(m => !m.Workspace.IsOwnedByViewer && (m.License?.Works ?? false)).ToList();

    /// <summary>
    /// Creating a workspace is offered only while no owned, non-enterprise workspace exists.
    /// </summary>
    public bool CanCreateOwnWorkspace => OwnWorkspace is null;

    /// <summary>
    /// The membership whose license is reported: the one named if any still resolves, else the
    /// workspace the customer owns, else the first.
    /// </summary>
    public BillingMembership? SelectedMembership(string? preferringWorkspaceId) =>
        (preferringWorkspaceId is null
         ? null
         : Memberships.FirstOrDefault(m => m.Workspace.Id == preferringWorkspaceId))
        ?? OwnWorkspace
        ?? Memberships.FirstOrDefault();
}
