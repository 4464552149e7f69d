namespace Ixdalor.Features.Billing.Core;

/// What each role means to the person holding it — or running the page over them.
///
/// Labels and copy, alongside the permissions: <see cref="CanAssignLicenses"/> and
/// <see cref="ChangesTheBill"/> are claims about permissions while <see cref="DisplayName"/>
/// and <see cref="Summary"/> are our wording of them.
public static class WorkspaceRoleExtensions
{
    /// What the workspace calls a role.
    public static string DisplayName(this WorkspaceRole role) => role switch
    {
        WorkspaceRole.Admin => "Admin",
        WorkspaceRole.Manager => "Manager",
        _ => "Member",
    };

    /// What the role names, in words a person reads rather than what the menu needs to
    /// distinguish at a glance — the same reason the chip is longer than the picker.
    public static string Summary(this WorkspaceRole role) => role switch
    {
        WorkspaceRole.Admin => "Buys and assigns licenses",
        WorkspaceRole.Manager => "Assigns licenses only",
        _ => "Uses the license they're given",
    };

    /// Choosing roles for invitees and withdrawing invites -- admins only.
    public static bool ChoosesRoles(this WorkspaceRole role) => role == WorkspaceRole.Admin;

    /// Assigning seats moves no money, so managers may do it as well as admins.
    public static bool CanAssignLicenses(this WorkspaceRole role) =>
        role is WorkspaceRole.Admin or WorkspaceRole.Manager;

    /// Whether the role may change what the workspace is billed.
    public static bool ChangesTheBill(this WorkspaceRole role) => role == WorkspaceRole.Admin;
}
