namespace Ixdalor.Features.Comments.Core;

/// <summary>Pure snapshot rebuilds shared by every comments surface. Root-vs-reply
/// position is preserved; threads a change doesn't touch are kept as they are.</summary>
public static class EntryCommentsSnapshotExtensions
{
    /// <summary>Replaces the comment (root or reply) with the same id.</summary>
    public static EntryCommentsSnapshot ReplacingComment(this EntryCommentsSnapshot snapshot, Comment updated)
    {
        var threads = snapshot.Threads.Select(thread =>
        {
            // A root match replaces the root only; the thread's replies stay as they are.
            if (thread.Root.Id == updated.Id)
            {
                return thread with { Root = updated };
            }

            // Threads without the id are returned unchanged rather than rebuilt.
            if (!thread.Replies.Any(r => r.Id == updated.Id))
            {
                return thread;
            }

            return thread with
            {
                Replies = thread.Replies.Select(r => r.Id == updated.Id ? updated : r).ToArray(),
            };
        }).ToArray();
        return snapshot with { Threads = threads };
    }

    /// <summary>Appends one reply under its thread root. A reply whose thread root isn't
    /// loaded changes nothing.</summary>
    public static EntryCommentsSnapshot AppendingReply(this EntryCommentsSnapshot snapshot, Comment reply)
    {
        var threads = snapshot.Threads.Select(thread =>
            reply.ParentId is { } p && thread.Root.Id == p
                ? thread with { Replies = thread.Replies.Append(reply).ToArray() }
                : thread).ToArray();
        return snapshot with { Threads = threads };
    }

    /// <summary>Removes by id: a root removes its whole thread; a reply just itself.
    /// Unknown ids change nothing.</summary>
    public static EntryCommentsSnapshot RemovingComment(this EntryCommentsSnapshot snapshot, Guid id)
    {
        // Dropping matching roots first also removes their replies, so a root id never reaches the
        // reply filter.
        var threads = snapshot.Threads.Where(thread => thread.Root.Id != id)
            .Select(thread => thread.Replies.Any(r => r.Id == id)
                ? thread with { Replies = thread.Replies.Where(r => r.Id != id).ToArray() }
                : thread)
            .ToArray();
        return snapshot with { Threads = threads };
    }
}
