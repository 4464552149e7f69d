namespace Ixdalor.Features.Comments.Core;

/// <summary>
/// Which comments read as unread to the viewer: not written by them, with no server receipt of
/// theirs, and not yet reported seen by this process. With no viewer nothing is unread.
/// </summary>
public static class UnreadBadge
{
    public static bool IsUnread(Comment comment, Guid? viewerId, IReadOnlySet<Guid> locallySeen) =>
        viewerId is { } me
        && comment.CreatedById != me
        && !comment.IsSeenBy(me)
        && !locallySeen.Contains(comment.Id);

    /// <summary>Unread roots and replies across all threads.</summary>
    public static int UnreadCount(IEnumerable<CommentThread> threads, Guid? viewerId, IReadOnlySet<Guid> locallySeen) =>
        threads.SelectMany(t => t.AllComments).Count(c => IsUnread(c, viewerId, locallySeen));
}
