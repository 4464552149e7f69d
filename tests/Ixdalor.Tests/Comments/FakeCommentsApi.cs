using Ixdalor.Features.Comments.Core;

namespace Ixdalor.Tests.Comments;

/// <summary>An <see cref="ICommentsApi"/> whose answers the test sets; it records the calls it gets.</summary>
internal sealed class FakeCommentsApi : ICommentsApi
{
    public Func<string, Task<FileHashStatus?>> RequestFileHash = _ => Task.FromResult<FileHashStatus?>(FileHashStatus.Hashed);
    public Func<Task<Comment>> CreateComment = () => throw new InvalidOperationException("no answer set");
    public EntryCommentsSnapshot? Snapshot;
    public readonly List<IReadOnlyList<Guid>> MarkSeenCalls = [];
    public int CreateCalls;

    public Task<EntryCommentsSnapshot> FetchSnapshotAsync(Guid agentId, string path, CancellationToken cancellationToken = default) =>
        Task.FromResult(Snapshot!);

    public Task<FileHashStatus?> FetchHashStatusAsync(Guid agentId, string path, CancellationToken cancellationToken = default) =>
        Task.FromResult<FileHashStatus?>(FileHashStatus.Hashed);

    public Task<FileHashStatus?> RequestFileHashAsync(string sri, CancellationToken cancellationToken = default) =>
        RequestFileHash(sri);

    public Task MarkSeenAsync(IReadOnlyList<Guid> messageIds, string viewingSri, CancellationToken cancellationToken = default)
    {
        lock (MarkSeenCalls) MarkSeenCalls.Add(messageIds.ToList());
        return Task.CompletedTask;
    }

    public Task<Comment> CreateCommentAsync(string sri, IReadOnlyList<Guid> recipientUserIds, IReadOnlyList<CommentBlock> blocks,
        int? startTimeMs, int? endTimeMs, AnnotationEnvelope annotations, CancellationToken cancellationToken = default)
    {
        Interlocked.Increment(ref CreateCalls);
        return CreateComment();
    }

    public Task<Comment> SetResolvedAsync(Guid messageId, bool resolved, string viewingSri, CancellationToken cancellationToken = default) =>
        throw new NotSupportedException();

    public Task<Comment> CreateReplyAsync(Guid parentId, string viewingSri, IReadOnlyList<CommentBlock> blocks, CancellationToken cancellationToken = default) =>
        throw new NotSupportedException();

    public Task<Comment> UpdateCommentAsync(Guid messageId, IReadOnlyList<CommentBlock> richText, CommentAnnotationsUpdate annotations, CancellationToken cancellationToken = default) =>
        throw new NotSupportedException();

    public Task DeleteCommentAsync(Guid messageId, CancellationToken cancellationToken = default) =>
        throw new NotSupportedException();

    public Task<IReadOnlyList<NetworkMemberResult>> SearchNetworkAsync(string query, string sri, CancellationToken cancellationToken = default) =>
        throw new NotSupportedException();

    public static Comment CommentBy(Guid author) => new(
        Guid.NewGuid(), null, null, author, new CommentAuthor(author, "someone", null),
        DateTimeOffset.UtcNow, DateTimeOffset.UtcNow, null, null, null, null,
        [new CommentBlock.Text("hi", null, CommentTextStyle.Plain)], null!, [], []);
}
