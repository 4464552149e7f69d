/*
 * Immutable comment record holding author, times, an optional millisecond range, resolution and
 * rich text, with small checks derived from those fields.
 */
namespace Ixdalor.Features.Comments.Core;

public sealed partial record Comment(
    Guid Id,
    Guid? ParentId,
    Guid? ChannelId,
    Guid CreatedById,
    CommentAuthor Author,
    DateTimeOffset CreatedAt,
    DateTimeOffset UpdatedAt,
    int? StartTimeMs,
    int? EndTimeMs,
    DateTimeOffset? ResolvedAt,
    CommentAuthor? ResolvedBy,
    EquatableArray<CommentBlock> RichText,
    AnnotationEnvelope Annotations,
    EquatableArray<CommentSeenReceipt> SeenBy,
    EquatableArray<CommentAuthor> ChannelMembers)
{
    /// <summary>
    /// True if any seen receipt carries this user id; false when there are no receipts.
    /// </summary>
    public bool IsSeenBy(Guid userId) => SeenBy.Any(r => r.UserId == userId);

    /// <summary>
    /// Resolution is judged by the timestamp alone; ResolvedBy is not consulted.
    /// </summary>
    public bool IsResolved => ResolvedAt is not null;

    /// <summary>A comment in a channel goes to its members only (a DM).</summary>
    public bool IsPrivate => ChannelId is not null;
}
