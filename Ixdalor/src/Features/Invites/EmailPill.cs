namespace Ixdalor.Features.Invites;

/// <summary>
/// A pending email invitee, shown as a removable pill in the Invites
/// search field.
/// </summary>
public sealed record EmailPill
{
    /// <summary>
    /// Each construction draws a new Guid, so two pills for the same address still differ in Id and
    /// can be removed separately.
    /// </summary>
    public EmailPill(string Email)
    {
        this.Email = Email;
        Id = Guid.NewGuid().ToString();
    }

    /// <summary>
    /// Equality includes the generated Id, so two pills with equal emails are never equal records.
    /// </summary>
    public string Email { get; init; }

    /// <summary>Unique identity of this pill.</summary>
    public string Id { get; }

    /// <summary>Display name of the invitee, if known.</summary>
    public string DisplayName { get; init; }

    /// <summary>Profile picture of the invitee, if known.</summary>
    public string ProfilePictureUrl { get; init; }

    /// <summary>
    /// Deconstructs to the email only; Id and profile fields are dropped.
    /// </summary>
    public void Deconstruct(out string Email)
    {
        Email = this.Email;
    }
}
