using System;

namespace Ixdalor.Features.Comments.Core;

/// <summary>
/// One block in a parsed comment body.
/// </summary>
public abstract record CommentBlock
{
    /// <summary>
    /// The private constructor means only the nested records here can derive, so this set of block
    /// kinds is closed.
    /// </summary>
    private CommentBlock()
    {
    }

    public sealed record Text(String Content, String? Href, CommentTextStyle Style) : CommentBlock;

    public sealed record Attachment(CommentAttachment Value) : CommentBlock;

    /// <summary>
    /// Items are held as an EquatableArray so that record equality compares list contents element
    /// by element, and lists can nest other lists.
    /// </summary>
    public sealed record ListBlock(Boolean Ordered, EquatableArray<CommentBlock> Items) : CommentBlock;

    /// <summary>
    /// An embedded @mention of a user.
    /// </summary>
    public sealed record Mention(Guid UserId, CommentAuthor Author) : CommentBlock;

    /// <summary>
    /// An embedded resource reference.
    /// </summary>
    public sealed record SriReference(String Sri, String DisplayName, Int64 FileSize) : CommentBlock;
}
