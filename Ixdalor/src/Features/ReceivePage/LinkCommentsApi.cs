using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixdalor.Features.Comments.Core;
using Ixdalor.Features.UploadPage;

namespace Ixdalor.Features.ReceivePage;

/// <summary>One Handoff link's comments — an <see cref="ICommentsApi"/>
/// back-end for a shared link.
///
/// A link is comments-only as far as the app can tell: no like, no read
/// receipt, no resolve, no global search, no annotations. So the adaptor
/// REFUSES — it throws <see cref="LinkCommentText.RefusedException"/>, which
/// the shared model catches and rolls back. The outgoing composer
/// already hides every box a link can't serve, so a refusal is the fallback
/// for a path that should never have been taken, not a state the user meets.
///
/// <para>An address is the link's file SRI plus a path of names
/// (<see cref="LinkFileAddress.PathOf"/>).</para></summary>
public sealed class LinkCommentsApi : ICommentsApi
{
    private readonly Guid _linkId;
    private readonly string _password;
    private readonly UploadLinkGraphQL _graphQL;

    /// <summary>Whether posting is on offer — a live session AND the
    /// link's canComment.</summary>
    private readonly Func<bool> _canPost;

    public LinkCommentsApi(Guid linkId, string password, UploadLinkGraphQL graphQL, Func<bool> canPost)
    {
        _linkId = linkId;
        _password = password;
        _graphQL = graphQL;
        _canPost = canPost;
    }

    /// <summary>
    /// The agent id must be this link's own id; any other id is refused before a request is sent,
    /// so a snapshot never mixes links.
    /// </summary>
    public async Task<EntryCommentsSnapshot> FetchSnapshotAsync(Guid agentId, string path, CancellationToken cancellationToken = default)
    {
        if (agentId != _linkId)
        {
            // An address into another link, not something to guess at.
            throw new InvalidOperationException("This file isn't part of the link.");
        }
        IReadOnlyList<string> components = LinkFileAddress.Components(path);
        IReadOnlyList<LinkCommentRecord> records = await _graphQL.FetchLinkCommentsAsync(
            _linkId, _password, components, cancellationToken);

        // The snapshot is addressed by the SRI rebuilt from the link id and path components, so
        // later comment calls can map it back with PathOf.
        return new EntryCommentsSnapshot(
            LinkFileAddress.SriOf(_linkId, components),
            FileHashStatus.Hashed,   // a link file has no hash to wait on
            records.Select(record => record.ToThread()).ToArray());
    }

    /// <summary>
    /// A link file is always reported as hashed, so the viewer never waits on or asks for hashing.
    /// </summary>
    public Task<FileHashStatus?> FetchHashStatusAsync(Guid agentId, string path, CancellationToken cancellationToken = default)
        => Task.FromResult<FileHashStatus?>(FileHashStatus.Hashed);

    // Never reached — hashStatus is never .Unhashed for a link file — but the
    // method is part of the interface, so it answers something sane.
    public Task<FileHashStatus?> RequestFileHashAsync(string sri, CancellationToken cancellationToken = default)
        => Task.FromResult<FileHashStatus?>(FileHashStatus.Hashed);

    /// <summary>No seen-state without a link identity to key it by, so
    /// nothing is recorded.</summary>
    public Task MarkSeenAsync(IReadOnlyList<Guid> messageIds, string? viewingSri, CancellationToken cancellationToken = default)
        => Task.CompletedTask;

    /// <summary>
    /// Resolving is refused by throwing, which the shared model catches and rolls back.
    /// </summary>
    public Task<Comment> SetResolvedAsync(Guid messageId, bool resolved, string? viewingSri, CancellationToken cancellationToken = default)
        => throw new LinkCommentText.RefusedException();

    public async Task<Comment> CreateReplyAsync(Guid parentId, string viewingSri, IReadOnlyList<CommentBlock> blocks, CancellationToken cancellationToken = default)
    {
        // Checked before any network call, so a refused post sends nothing.
        RequirePosting();
        // Only a coded GraphQL failure becomes a CommentsApiException; other failures pass through
        // as they are.
        LinkCommentRecord record = await Typed(() => _graphQL.CreateLinkReplyAsync(
            _linkId, _password, parentId, LinkCommentText.InputOf(blocks), cancellationToken));
        return record.ToComment();
    }

    public Task<Comment> UpdateCommentAsync(Guid messageId, IReadOnlyList<CommentBlock> richText, CommentAnnotationsUpdate annotations, CancellationToken cancellationToken = default)
        => throw new LinkCommentText.RefusedException();

    public Task DeleteCommentAsync(Guid messageId, CancellationToken cancellationToken = default)
        => throw new LinkCommentText.RefusedException();

    /// <summary>
    /// A link has no network to search, so the answer is always an empty list, not a refusal.
    /// </summary>
    public Task<IReadOnlyList<NetworkMemberResult>> SearchNetworkAsync(string query, string? sri, CancellationToken cancellationToken = default)
        => Task.FromResult<IReadOnlyList<NetworkMemberResult>>(System.Array.Empty<NetworkMemberResult>());

    public async Task<Comment> CreateCommentAsync(
        string sri,
        IReadOnlyList<Guid> recipientUserIds,
        IReadOnlyList<CommentBlock> blocks,
        int? startTimeMs,
        int? endTimeMs,
        AnnotationEnvelope? annotations,
        CancellationToken cancellationToken = default)
    {
        // The posting check runs before the recipient and annotation checks, so a signed-out
        // caller gets the sign-in message first.
        RequirePosting();
        if (recipientUserIds.Count > 0 || annotations is not null)
        {
            // Nobody on a link to notify, and nothing to draw one over.
            throw new LinkCommentText.RefusedException();
        }
        // A null path means the SRI does not belong to this link; that is refused rather than
        // posted somewhere else.
        IReadOnlyList<string> path = LinkFileAddress.PathOf(sri, _linkId)
            ?? throw new InvalidOperationException("This file isn't part of the link.");

        // The time range is passed through unchanged; either bound may be null.
        LinkCommentRecord record = await Typed(() => _graphQL.CreateLinkCommentAsync(
            _linkId, _password, path, LinkCommentText.InputOf(blocks), startTimeMs, endTimeMs, cancellationToken));
        return record.ToComment();
    }

    /// <summary>A link failure that carries a code is surfaced as the
    /// <see cref="CommentsApiException"/> the viewer already catches.
    /// Any other failure propagates unchanged.</summary>
    private static async Task<LinkCommentRecord> Typed(Func<Task<LinkCommentRecord>> call)
    {
        try
        {
            // The call is awaited inside the try so that an async failure is caught here, not only
            // a synchronous throw.
            return await call();
        }
        catch (UploadLinkGraphQL.GraphQLException exception) when (exception.Code is not null)
        {
            throw new CommentsApiException(exception.Code, exception.Message, exception);
        }
    }

    private void RequirePosting()
    {
        // Evaluated on every post, not once, so signing in or out after construction takes effect.
        if (!_canPost())
        {
            // Unreachable from the shipped composer; the exception says why
            // anyway if some code path gets there.
            throw new InvalidOperationException("Sign in to comment.");
        }
    }
}
