namespace Ixdalor.Features.Comments.Core;

/// <summary>
/// A comment the user composed that is not created on the server yet: it waits for its file's hash,
/// is being sent, or failed and offers Retry/Dismiss. Held in memory only.
/// </summary>
public sealed record PendingComment(
    Guid Id,
    string Sri,
    EquatableArray<Guid> RecipientUserIds,
    EquatableArray<CommentBlock> Blocks,
    int? StartTimeMs,
    int? EndTimeMs,
    AnnotationEnvelope Annotations,
    DateTimeOffset CreatedAt,
    PendingCommentStatus Status);

/// <summary>Where a pending comment stands: still sending, or failed with the message to show.</summary>
public abstract record PendingCommentStatus
{
    /// <summary>
    /// The private constructor keeps Sending and Failed the only states.
    /// </summary>
    private PendingCommentStatus() { }

    public sealed record Sending : PendingCommentStatus;
    public sealed record Failed(string Message) : PendingCommentStatus;
}
