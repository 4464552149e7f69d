namespace Ixdalor.Features.Comments.Core;

/// <summary>A failed comments call. TypedCode carries the service's <c>extensions.code</c> when it sent
/// one (e.g. HASH_NOT_READY, NO_USER_WITH_EMAIL); null otherwise.</summary>
public sealed class CommentsApiException : Exception
{
    public CommentsApiException(string? typedCode, string message, Exception? innerException)
        : base(message, innerException)
    {
        TypedCode = typedCode;
    }

    public string? TypedCode { get; }
}
