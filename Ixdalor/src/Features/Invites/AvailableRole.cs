namespace Ixdalor.Features.Invites;

/// <summary>
/// A role assignable to an invitee, with whether the policy allows it.
/// </summary>
/// <param name="Role">The role.</param>
/// <param name="IsAvailable">False when the organization policy disallows it.</param>
/// <param name="IsDefault">
/// True when this role is granted by default.
/// </param>
public sealed record AvailableRole(InviteRole Role, bool IsAvailable, bool IsDefault = false)
{
    /// <summary>
    /// Default list of roles.
    /// </summary>
    public static readonly IReadOnlyList<AvailableRole> Defaults =
    [
        new(InviteRole.Viewer, IsAvailable: false),
        new(InviteRole.Downloader, IsAvailable: true, IsDefault: true),
        new(InviteRole.Editor, IsAvailable: true),
        new(InviteRole.Admin, IsAvailable: false)
    ];
}
