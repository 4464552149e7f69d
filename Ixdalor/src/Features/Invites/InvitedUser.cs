namespace Ixdalor.Features.Invites;

/// <summary>
/// A user shown in the Invites modal: either an existing member or a
/// pending invitation.
/// </summary>
public sealed record InvitedUser
{
    /// <summary>
    /// Identifier of the member or invitation this row stands for; a member and a pending invite
    /// are told apart by IsPending.
    /// </summary>
    public required string Id { get; init; }
    public required string DisplayName { get; init; }
    public required string PrimaryEmail { get; init; }
    /// <summary>
    /// Left null when no picture is known; unlike the other properties it is not required.
    /// </summary>
    public string ProfilePictureUrl { get; init; }
    public required InviteRole Role { get; init; }
    public required bool IsPending { get; init; }

    /// <summary>True when this row's role can't be changed.</summary>
    public required bool DisableEdit { get; init; }

    /// <summary>True when this row is a direct invitation.</summary>
    public required bool IsDirect { get; init; }

    /// <summary>Lower-cased sort key: display name, else primary email.</summary>
    public string SortKey =>
        (DisplayName.Length == 0 ? PrimaryEmail : DisplayName).ToLowerInvariant();
}
