namespace Ixdalor.Features.Invites;

/// <summary>
/// Which item the Invites modal collaborates on.
/// </summary>
/// <param name="AgentId">Agent that owns the item.</param>
/// <param name="Path">Item path on that agent.</param>
/// <param name="Name">Display name, used as the modal title.</param>
/// <param name="Sri">Optional SRI of the item.</param>
public sealed record InviteTarget(
    Guid AgentId,
    string Path,
    string Name,
    string? Sri = null);
