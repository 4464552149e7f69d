/*
 * Comment threads tied to an Sri string, with an optional file hash status.
 */
namespace Ixdalor.Features.Comments.Core;

public sealed record EntryCommentsSnapshot(
    string Sri,
    FileHashStatus? HashStatus,
    EquatableArray<CommentThread> Threads);
