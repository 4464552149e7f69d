namespace Ixdalor.Features.Comments.Core;

using System.Text;

/// <summary>Joins loaded comment blocks for a single inline editor field.
/// When one side of a join is a <see cref="CommentBlock.Mention"/>, a space goes between
/// the two unless the text side already has whitespace there.
/// Platform-free so the spacing rule is testable.</summary>
public static class CommentInlineFlow
{
    /// <summary>Whether the join between <paramref name="previous"/> and
    /// <paramref name="next"/> needs its own space.</summary>
    /// <remarks>Two text runs never need one; otherwise a space is added when the text
    /// side has no whitespace at the join.</remarks>
    public static bool NeedsSpace(CommentBlock previous, CommentBlock next)
    {
        // Tuple pattern on both block types; case order matters, because text followed by text
        // must be matched before the text-first case.
        switch ((previous, next))
        {
            // Two text runs own their own spacing, and a mention-touching pair only needs
            // one when whitespace is absent.
            case (CommentBlock.Text, CommentBlock.Text):
                return false;
            case (CommentBlock.Text text, _):
                // An empty text run needs no space before the next block, since there is nothing
                // to separate.
                return text.Content is { Length: > 0 } content &&
                       !IsWhitespace(content[^1]);
            default:
                // Covers mention-first pairs: mention then mention always gets a space, and
                // mention then text only when the text starts with a non-whitespace character. For
                // example, "hi" after a mention becomes "@Ann hi".
                return next is not CommentBlock.Text nextText || (nextText.Content is { Length: > 0 } &&
                                                                   !IsWhitespace(nextText.Content[0]));
        }
    }

    /// <summary>Flattens blocks to the editable plain text: a mention becomes its
    /// <see cref="MentionToken"/>, and non-text blocks contribute nothing.</summary>
    public static string PlainText(IReadOnlyList<CommentBlock> blocks)
    {
        var stringBuilder = new StringBuilder();
        CommentBlock? previous = null;
        foreach (var block in blocks)
        {
            string segment;
            switch (block)
            {
                case CommentBlock.Text text:
                    segment = text.Content;
                    break;
                case CommentBlock.Mention mention:
                    segment = MentionToken(mention.Author);
                    break;
                // Dropped blocks leave previous unchanged, so spacing matches the join rule used
                // by the editor draft.
                default:
                    continue;
            }

            if (previous is not null && NeedsSpace(previous, block))
            {
                stringBuilder.Append(' ');
            }

            stringBuilder.Append(segment);
            previous = block;
        }

        return stringBuilder.ToString();
    }

    /// <summary>The inline spelling of a mention in the editable content: <c>@</c> then the
    /// author's display name, or a fallback when the author is unknown.</summary>
    public static string MentionToken(CommentAuthor? author) =>
        $"@{author?.DisplayName ?? "unknown user"}";

    private static bool IsWhitespace(char character) => char.IsWhiteSpace(character);
}
