namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// A confirmed change of role: who, from what, to what.
/// </summary>
public sealed record RoleChange(
    RoleChangeTarget Target,
    string Name,
    WorkspaceRole From,
    WorkspaceRole To,
    bool IsViewer)
{
    /// <summary>
    /// Whether the change moves the caller's own row off the first role.
    /// </summary>
    public bool IsViewerSteppingDown => IsViewer && From == default(WorkspaceRole) && To != default(WorkspaceRole);

    /// <summary>
    /// Resolves a row's holder into a role change, or
    /// <c>null</c> when <paramref name="row"/> or the person behind it is
    /// gone, or the change leaves the role as it is.
    /// </summary>
    /// <remarks>
    /// A row is either an invitation or a holder.
    /// </remarks>
    public static RoleChange? Resolve(LicenseRow? row, WorkspaceRole role, string? viewerUserId)
        => (row switch
        {
            LicenseRow.Invited invited => new RoleChange(
                new RoleChangeTarget.Invite(invited.Invite.Email),
                invited.Invite.Email,
                invited.Invite.Role,
                role,
                IsViewer: false),

            var r when r?.Person is { } person => new RoleChange(
                new RoleChangeTarget.Member(person.Id),
                person.DisplayName,
                person.Role,
                role,
                IsViewer: person.UserId == viewerUserId),

            _ => null,
        })
            // A change that changes nothing is no change at all.
            is { From: var currentRole } change && currentRole != role ? change : null;
}

/// <summary>
/// Who a role change acts on. A holder is identified by their workspace
/// person; an invitation, which has no person yet, by its email.
/// </summary>
/// <remarks>
/// The private constructor keeps the set of cases to the two nested ones.
/// </remarks>
public abstract record RoleChangeTarget
{
    /// <summary>
    /// Only nested types can call this constructor, so Member and Invite stay the only targets and
    /// a switch over them covers every case.
    /// </summary>
    private RoleChangeTarget()
    {
    }

    /// <summary>An active member, by their workspace-person identity.</summary>
    public sealed record Member(string WorkspaceUserId) : RoleChangeTarget;

    /// <summary>An invitation, by its email.</summary>
    public sealed record Invite(string Email) : RoleChangeTarget;
}
