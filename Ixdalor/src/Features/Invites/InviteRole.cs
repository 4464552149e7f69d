using IxdalorRole = Ixdalor.GraphQL.UserRole;

namespace Ixdalor.Features.Invites;

/// <summary>Local role enum for the Invites modal.</summary>
public enum InviteRole
{
    /// <summary>
    /// Declaration order runs Viewer to Owner, matching the ascending Priority values, so the
    /// underlying integers also rise with access.
    /// </summary>
    Viewer,
    Downloader,
    Editor,
    Admin,
    /// <summary>
    /// Owner has no wire value: ToGraphQL returns null for it and FromGraphQL never produces it, so
    /// an Owner row cannot be sent as an invite role.
    /// </summary>
    Owner
}

/// <summary>Display and mapping helpers for <see cref="InviteRole"/>.</summary>
public static class InviteRoleExtensions
{
    /// <summary>
    /// Priority of a role - Owner through Viewer.
    /// </summary>
    public static int Priority(this InviteRole role) => role switch
    {
        InviteRole.Owner => 5,
        InviteRole.Admin => 4,
        InviteRole.Editor => 3,
        InviteRole.Downloader => 2,
        InviteRole.Viewer => 1,
        _ => 0
    };

    /// <summary>Title shown on a role row and in the header dropdown.</summary>
    public static string Label(this InviteRole role) => role.ToString();

    /// <summary>Subtitle shown on a role row and in the header dropdown.</summary>
    public static string Description(this InviteRole role) => role switch
    {
        InviteRole.Owner => "Owns this computer and manages all access",
        InviteRole.Admin => "Full media access plus manage invites",
        InviteRole.Editor => "Create, Update, and Delete media",
        InviteRole.Downloader => "Browse, view and download media",
        _ => "Browse and view media only"
    };

    /// <summary>
    /// Role sent with an invite. <see cref="InviteRole.Owner"/> has no
    /// wire value and maps to null.
    /// </summary>
    public static IxdalorRole? ToGraphQL(this InviteRole role) => role switch
    {
        InviteRole.Admin => IxdalorRole.Admin,
        InviteRole.Editor => IxdalorRole.Editor,
        InviteRole.Downloader => IxdalorRole.Downloader,
        InviteRole.Viewer => IxdalorRole.Viewer,
        _ => null
    };

    /// <summary>Maps a wire role to the local role; anything else maps to Viewer.</summary>
    public static InviteRole FromGraphQL(this IxdalorRole role) => role switch
    {
        IxdalorRole.Admin => InviteRole.Admin,
        IxdalorRole.Editor => InviteRole.Editor,
        IxdalorRole.Downloader => InviteRole.Downloader,
        IxdalorRole.Viewer => InviteRole.Viewer,
        _ => InviteRole.Viewer
    };
}
