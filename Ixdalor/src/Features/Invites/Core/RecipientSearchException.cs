namespace Ixdalor.Features.Invites.Core;

/// <summary>A thrown recipient lookup. NoUserWithEmail marks the "this email has no Ixdalor account"
/// refusal.</summary>
public sealed class RecipientSearchException : Exception
{
    public RecipientSearchException(string message, bool noUserWithEmail = false, Exception? innerException = null)
        : base(message, innerException)
    {
        NoUserWithEmail = noUserWithEmail;
    }

    public bool NoUserWithEmail { get; }
}
