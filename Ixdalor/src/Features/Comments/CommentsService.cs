/*
 * Creates comment sessions and composer view models that share the same API, current-user callback
 * and one pending-comments store.
 */
using System;
using Ixdalor.Features.Comments.Core;

namespace Ixdalor.Features.Comments;

public sealed class CommentsService
{
    private readonly ICommentsApi _api;
    private readonly Func<Guid?> _currentUserId;

    public PendingCommentsStore PendingStore { get; }

    public CommentsService(ICommentsApi api, Func<Guid?> currentUserId)
    {
        _api = api;
        _currentUserId = currentUserId;
        // A single store is created per service, so every composer made by this service shares it.
        PendingStore = new PendingCommentsStore(api);
    }

    /// <summary>
    /// Each call returns a new, separate session.
    /// </summary>
    public CommentsSession MakeSession() => new(_api, _currentUserId);

    public CommentComposerViewModel MakeComposerViewModel(
        CommentsSession session,
        Func<bool> hasPrivateComments,
        Func<PlayheadReading> playhead,
        Action pausePlayback) =>
        new(session, _api, PendingStore, hasPrivateComments, playhead, pausePlayback);
}
