using Ixdalor.Features.Comments.Core;
using Ixdalor.GraphQL;
using Ixdalor.Services;

namespace Ixdalor.Features.Comments;

/// <summary>Real <see cref="ICommentsApi"/>: each method executes a codegen operation and maps the
/// response to the comments feature's own DTOs. Every operation re-raises a schema <c>errors[]</c> entry
/// as a <see cref="CommentsApiException"/> with its typed <c>extensions.code</c>.</summary>
public sealed class IxdalorCommentsApi : ICommentsApi
{
    private readonly IIxdalorApi _client;

    public IxdalorCommentsApi(IIxdalorApi client)
    {
        _client = client;
    }

    /// <summary>
    /// All operations go through ExecuteAsync, so schema errors surface as CommentsApiException
    /// rather than as empty data.
    /// </summary>
    public Task<EntryCommentsSnapshot> FetchSnapshotAsync(Guid agentId, string path, CancellationToken cancellationToken = default) =>
        ExecuteAsync(
            ct => _client.EntryComments.ExecuteAsync(agentId, path, ct),
            data => CommentsGraphQLMapping.SnapshotFrom(data.Entry),
            cancellationToken);

    /// <summary>Fetches the entry's hashState. A transport-level failure propagates to the caller.</summary>
    public Task<FileHashStatus?> FetchHashStatusAsync(Guid agentId, string path, CancellationToken cancellationToken = default) =>
        ExecuteAsync(
            ct => _client.EntryHashState.ExecuteAsync(agentId, path, ct),
            data => CommentsGraphQLMapping.HashStatusFrom(data.Entry.HashState),
            cancellationToken);

    /// <summary>See <see cref="ICommentsApi.RequestFileHashAsync"/>. Sends the SRI exactly as given.</summary>
    public Task<FileHashStatus?> RequestFileHashAsync(string sri, CancellationToken cancellationToken = default) =>
        ExecuteAsync(
            ct => _client.RequestFileHash.ExecuteAsync(sri, ct),
            data => CommentsGraphQLMapping.HashStatusFrom(data.Files.RequestFileHash),
            cancellationToken);

    /// <summary>
    /// The list is copied because the generated operation takes a List rather than an
    /// IReadOnlyList.
    /// </summary>
    public Task MarkSeenAsync(IReadOnlyList<Guid> messageIds, string viewingSri, CancellationToken cancellationToken = default) =>
        ExecuteAsync(
            ct => _client.MarkCommentsSeen.ExecuteAsync(messageIds.ToList(), viewingSri, ct),
            _ => Unit.Value,
            cancellationToken);

    public Task<Comment> SetResolvedAsync(Guid messageId, bool resolved, string viewingSri, CancellationToken cancellationToken = default) =>
        ExecuteAsync(
            ct => _client.SetCommentResolved.ExecuteAsync(messageId, resolved, viewingSri, ct),
            data => CommentsGraphQLMapping.RequireComment(data.Messages.SetResolved),
            cancellationToken);

    public Task<Comment> UpdateCommentAsync(
        Guid messageId,
        IReadOnlyList<CommentBlock> richText,
        CommentAnnotationsUpdate annotations,
        CancellationToken cancellationToken = default)
    {
        // Attributes are built before ExecuteAsync, so a mapping exception is thrown synchronously
        // from this method rather than inside the returned task.
        var attrs = CommentsGraphQLMapping.UpdateAttrs(richText, annotations);
        return ExecuteAsync(
            ct => _client.UpdateComment.ExecuteAsync(messageId, attrs, ct),
            data => CommentsGraphQLMapping.RequireComment(data.Messages.Update),
            cancellationToken);
    }

    public Task DeleteCommentAsync(Guid messageId, CancellationToken cancellationToken = default) =>
        ExecuteAsync(
            ct => _client.DeleteComment.ExecuteAsync(messageId, ct),
            _ => Unit.Value,
            cancellationToken);

    public Task<IReadOnlyList<NetworkMemberResult>> SearchNetworkAsync(string query, string sri, CancellationToken cancellationToken = default) =>
        ExecuteAsync(
            ct => _client.NetworkSearch.ExecuteAsync(query, sri, ct),
            data => CommentsGraphQLMapping.NetworkResultsFrom(data.Network),
            cancellationToken);

    /// <summary>Threaded reply creates use the same <c>MessageCreateAttrs</c> input shape as new top-level
    /// comments, but do not carry route input: replies go to their parent comment's destination.</summary>
    public Task<Comment> CreateReplyAsync(
        Guid parentId,
        string viewingSri,
        IReadOnlyList<CommentBlock> blocks,
        CancellationToken cancellationToken = default)
    {
        // Reply attrs take only blocks; the destination comes from parentId on the server.
        var attrs = CommentsGraphQLMapping.CreateReplyAttrs(blocks);
        return ExecuteAsync(
            ct => _client.CreateReply.ExecuteAsync(parentId, viewingSri, attrs, ct),
            data => CommentsGraphQLMapping.RequireComment(data.Messages.CreateReply),
            cancellationToken);
    }

    public Task<Comment> CreateCommentAsync(
        string sri,
        IReadOnlyList<Guid> recipientUserIds,
        IReadOnlyList<CommentBlock> blocks,
        int? startTimeMs,
        int? endTimeMs,
        AnnotationEnvelope annotations,
        CancellationToken cancellationToken = default)
    {
        var attrs = CommentsGraphQLMapping.CreateCommentAttrs(blocks, startTimeMs, endTimeMs, annotations);
        // The recipient list decides the channel input, keeping route mapping out of this class.
        var channel = CommentsGraphQLMapping.ChannelInputFor(recipientUserIds);
        return ExecuteAsync(
            ct => _client.CreateComment.ExecuteAsync(sri, channel, attrs, ct),
            data => CommentsGraphQLMapping.RequireComment(data.Messages.CreateComment),
            cancellationToken);
    }

    /// <summary>Awaits one operation result via <see cref="UnwrapAsync"/> and maps its data to
    /// <typeparamref name="TOut"/> with <paramref name="map"/>.</summary>
    private static async Task<TOut> ExecuteAsync<TResult, TOut>(
        Func<CancellationToken, Task<StrawberryShake.IOperationResult<TResult>>> execute,
        Func<TResult, TOut> map,
        CancellationToken cancellationToken)
        where TResult : class
    {
        // ConfigureAwait(false) means map runs on a thread-pool thread, so mappers must not touch
        // UI state.
        var data = await UnwrapAsync(execute, cancellationToken).ConfigureAwait(false);
        return map(data);
    }

    /// <summary>Awaits one operation result and raises its first schema error (if any) as a
    /// <see cref="CommentsApiException"/> carrying its typed code instead of silently returning empty
    /// data; a response without data raises one too.</summary>
    private static async Task<TResult> UnwrapAsync<TResult>(
        Func<CancellationToken, Task<StrawberryShake.IOperationResult<TResult>>> execute,
        CancellationToken cancellationToken)
        where TResult : class
    {
        var operationResult = await execute(cancellationToken).ConfigureAwait(false);
        // Only the first error is raised; any further errors in the same response are dropped.
        if (operationResult.Errors is { Count: > 0 } errors)
        {
            var first = errors[0];
            // The typed code is read from the error's extensions, and callers such as MessageFor
            // switch on it.
            throw new CommentsApiException(Services.IxdalorGraphQL.ErrorCode(first), first.Message, null);
        }

        // A null Data with no errors still throws, with a null code, so callers never map a
        // missing payload.
        return operationResult.Data ?? throw new CommentsApiException(null, "empty GraphQL response", null);
    }

    /// <summary>Placeholder result for operations whose payload is ignored.</summary>
    private readonly struct Unit
    {
        /// <summary>
        /// Stands in for a payload on operations that return nothing, letting void calls share the
        /// generic ExecuteAsync.
        /// </summary>
        public static readonly Unit Value = new();
    }
}
