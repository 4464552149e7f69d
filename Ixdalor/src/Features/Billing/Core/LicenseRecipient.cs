namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// One name on a workspace's seat roll. A user id when the person is already a workspace member;
/// otherwise just the email.
/// </summary>
public abstract record LicenseRecipient
{
    /// <summary>
    /// Only the two nested records can derive, so DisplayName's throw arm is never reached by them.
    /// </summary>
    private LicenseRecipient()
    {
    }

    /// <summary>
    /// Members show their name, not their id; invitees show the email as typed.
    /// </summary>
    public string DisplayName => this switch
    {
        Member member => member.Name,
        Email email => email.Address,
        _ => throw new InvalidOperationException(),
    };

    public sealed record Member(string UserId, string Name) : LicenseRecipient;

    public sealed record Email(string Address) : LicenseRecipient;
}
