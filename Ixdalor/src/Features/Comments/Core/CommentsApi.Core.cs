/*
 * Declares the comments backend contract. It covers reading a file's comment snapshot and hash
 * status, and creating, replying to, editing, resolving, deleting and marking comments seen.
 */
using Ixdalor.Features.Comments.Core;
using Ixdalor.GraphQL;

namespace Ixdalor.Features.Comments.Core;

public interface ICommentsApi
{
    /// <summary>
    /// This call addresses a file by agent id and path, while the calls below use an sri string.
    /// </summary>
    Task<EntryCommentsSnapshot> FetchSnapshotAsync(Guid agentId, string path, CancellationToken cancellationToken = default);
    /// <summary>
    /// The result is nullable, so a caller must handle the case where no hash status is known.
    /// </summary>
    Task<FileHashStatus?> FetchHashStatusAsync(Guid agentId, string path, CancellationToken cancellationToken = default);
    Task<FileHashStatus?> RequestFileHashAsync(string sri, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes a list, so several messages can be marked seen in one call.
    /// </summary>
    Task MarkSeenAsync(IReadOnlyList<Guid> messageIds, string viewingSri, CancellationToken cancellationToken = default);
    Task<Comment> SetResolvedAsync(Guid messageId, bool resolved, string viewingSri, CancellationToken cancellationToken = default);
    Task<Comment> CreateReplyAsync(
        Guid parentId,
        string viewingSri,
        IReadOnlyList<CommentBlock> blocks,
        CancellationToken cancellationToken = default);
    Task<Comment> UpdateCommentAsync(
        Guid messageId,
        IReadOnlyList<CommentBlock> richText,
        CommentAnnotationsUpdate annotations,
        CancellationToken cancellationToken = default);
    Task DeleteCommentAsync(Guid messageId, CancellationToken cancellationToken = default);
    Task<IReadOnlyList<NetworkMemberResult>> SearchNetworkAsync(
        string query,
        string sri,
        CancellationToken cancellationToken = default);
    /// <summary>
    /// Start and end times are optional and in milliseconds, and recipients are given as user ids.
    /// </summary>
    Task<Comment> CreateCommentAsync(
        string sri,
        IReadOnlyList<Guid> recipientUserIds,
        IReadOnlyList<CommentBlock> blocks,
        int? startTimeMs,
        int? endTimeMs,
        AnnotationEnvelope annotations,
        CancellationToken cancellationToken = default);
}
