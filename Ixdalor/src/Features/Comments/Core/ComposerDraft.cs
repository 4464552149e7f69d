namespace Ixdalor.Features.Comments.Core;

/// <summary>
/// The authoring state behind every comment surface: the compose field, the dialog and the
/// reply bar all edit one of these.
///
/// <see cref="Attributed"/> is authoritative. It carries the visible text together with the
/// per-character link attribution, and <see cref="Text"/> is derived from it rather than
/// stored, so the two can never disagree.
/// </summary>
public sealed class ComposerDraft
{
    private readonly List<Mention> _mentions;

    /// <summary>Create an empty draft.</summary>
    public ComposerDraft()
    {
        Attributed = AttributedText.Empty;
        _mentions = new List<Mention>();
    }

    /// <summary>Create a draft over existing attributed text and mention list.</summary>
    public ComposerDraft(AttributedText attributed, IEnumerable<Mention> mentions)
    {
        Attributed = attributed;
        _mentions = mentions.ToList();
    }

    /// <summary>
    /// The authored content with its per-character link attribution. This is the compose
    /// field's authoritative state: editing, replacing and committing all act on it, so a
    /// draft carried from a reply both renders with its attributes and serialises with them.
    /// </summary>
    public AttributedText Attributed { get; set; }

    /// <summary>
    /// Every @mention picked from candidates, including ones whose text was later deleted.
    /// IMPORTANT: do not treat this as the final per-comment list — submitted mentions come
    /// from <see cref="EffectiveMentions"/> so each comment's inline mentions match its own
    /// <see cref="CommentBlock.Mention"/> blocks.
    /// </summary>
    public IReadOnlyList<Mention> Mentions => _mentions;

    /// <summary>
    /// The visible text, derived from <see cref="Attributed"/> rather than stored beside it.
    /// Consumers that need link attribution read <see cref="Attributed"/> instead.
    /// </summary>
    public string Text => Attributed.Text;

    /// <summary>True when the visible text has no non-whitespace content.</summary>
    public bool IsEmpty => string.IsNullOrWhiteSpace(Text);

    /// <summary>Replace the content with plain, unattributed text.</summary>
    public void SetPlainText(string newText) => Attributed = AttributedText.Plain(newText);

    /// <summary>Clear text and all recorded mentions (for example before async work).</summary>
    public void Clear()
    {
        Attributed = AttributedText.Empty;
        _mentions.Clear();
    }

    /// <summary>
    /// Which @handle the user is typing at the end of the text, if any: the text after the
    /// last '@' when it contains no whitespace yet. The last '@' wins.
    /// </summary>
    public static string? TrailingMentionQuery(string text)
    {
        var at = text.LastIndexOf('@');
        if (at < 0)
        {
            return null;
        }

        // An '@' glued to the end of a word ("name@host") is an address, not a mention.
        if (at > 0 && !char.IsWhiteSpace(text[at - 1]))
        {
            return null;
        }

        // A query may be empty: "hi @" returns "", which callers get as an open query rather than
        // null.
        var query = text[(at + 1) ..];
        return query.Any(char.IsWhiteSpace) ? null : query;
    }

    /// <summary>
    /// Insert the chosen person into the draft: the text from the last '@' onwards is replaced
    /// by @DisplayName plus a trailing space, and the person is recorded for this comment.
    /// No-op when the draft has no '@'.
    /// </summary>
    public void InsertMention(Guid userId, string displayName)
    {
        var current = Attributed.Text;
        var at = current.LastIndexOf('@');
        if (at < 0)
        {
            return;
        }

        var mention = new Mention(userId, displayName);
        // Everything from the last '@' on is replaced, and Substring keeps the link attribution of
        // the text before it; the token and space are appended unlinked.
        Attributed = Attributed.Substring(0, at).Append(mention.Token + " ");
        // Mention is a record, so the same user with a different display name counts as a separate
        // entry and both are kept.
        if (!_mentions.Contains(mention))
        {
            _mentions.Add(mention);
        }
    }

    /// <summary>
    /// The content blocks to submit, derived from the draft: each run of same-link text
    /// splits at the tokens of the recorded mentions, which become Mention blocks, and text
    /// blocks carry the run's link attribute. Leading and trailing whitespace is trimmed and
    /// empty text blocks are dropped. A mention removed from the text generates nothing.
    /// </summary>
    public IReadOnlyList<CommentBlock> Blocks()
    {
        // Tokens come from every recorded mention, even deleted ones; a token no longer in the
        // text simply never matches, which is how removed mentions produce no block.
        var tokens = MentionTokens();
        var blocks = new List<CommentBlock>();
        foreach (var (content, href) in LinkedSegments())
        {
            blocks.AddRange(Split(content, href, tokens));
        }

        return TrimmingEdgeWhitespace(blocks);
    }

    /// <summary>
    /// Recorded mentions whose token still appears in <see cref="Text"/>, in the order they
    /// were recorded.
    /// </summary>
    public IReadOnlyList<Mention> EffectiveMentions
    {
        get
        {
            var text = Text;
            return _mentions.Where(m => text.Contains(m.Token)).ToList();
        }
    }

    /// <summary>
    /// Mentions whose person is not one of this comment's recipients, so submitting would
    /// create no mention row for them.
    /// </summary>
    public IReadOnlyList<Mention> MentionsNotCovered(IReadOnlySet<Guid> recipientIds) =>
        EffectiveMentions.Where(m => !recipientIds.Contains(m.UserId)).ToList();

    /// <summary>
    /// Maximal runs of consecutive characters sharing one link, with the link resolved to the
    /// URL the block will carry. Adjacent equal links merge so a mention token spanning a
    /// link boundary still splits whole.
    /// </summary>
    private IReadOnlyList<(string Content, string? Href)> LinkedSegments()
    {
        var segments = new List<(string Content, string? Href)>();
        foreach (var run in Attributed.Runs)
        {
            var content = run.Text;
            if (content.Length == 0)
            {
                continue;
            }

            // A link that fails SafeUrl resolves to null and then merges with neighbouring plain
            // text, so the block goes out with no href.
            var href = run.Link is null ? null : CommentLinkRules.SafeUrl(run.Link.ToString())?.AbsoluteUri;
            // Merging again after resolving means two different Uris that resolve to the same href
            // form one segment, so a token crossing them is not split in half.
            if (segments.Count > 0 && segments[^1].Href == href)
            {
                segments[^1] = (segments[^1].Content + content, href);
            }
            else
            {
                segments.Add((content, href));
            }
        }

        return segments;
    }

    private IReadOnlyList<(string Token, Mention Mention)> MentionTokens()
    {
        var unique = new Dictionary<string, Mention>();
        foreach (var mention in _mentions)
        {
            // When two recorded mentions share a token, the first recorded one wins, so its user
            // id goes on every matching block.
            if (!unique.ContainsKey(mention.Token))
            {
                unique[mention.Token] = mention;
            }
        }

        // Longest token first so one mention's prefix never wins over another's full name.
        return unique.OrderByDescending(pair => pair.Key.Length).Select(pair => (pair.Key, pair.Value)).ToList();
    }

    private static IReadOnlyList<CommentBlock> Split(
        string content,
        string? href,
        IReadOnlyList<(string Token, Mention Mention)> tokens)
    {
        var blocks = new List<CommentBlock>();
        var rest = content;
        while (rest.Length > 0)
        {
            var earliest = -1;
            Mention? found = null;
            string? foundToken = null;
            foreach (var (token, mention) in tokens)
            {
                // The earliest match wins; on equal positions the longest token wins because
                // tokens are sorted longest first and only a strictly smaller index replaces it.
                // "@Ann" and "@Anna" at one spot give "@Anna".
                var index = rest.IndexOf(token, StringComparison.Ordinal);
                if (index >= 0 && (earliest < 0 || index < earliest))
                {
                    earliest = index;
                    found = mention;
                    foundToken = token;
                }
            }

            if (earliest < 0)
            {
                blocks.Add(new CommentBlock.Text(rest, href, CommentTextStyle.Plain));
                break;
            }

            if (earliest > 0)
            {
                blocks.Add(new CommentBlock.Text(rest[..earliest], href, CommentTextStyle.Plain));
            }

            // The mention block records only the user id; the display name text is consumed by the
            // split and not kept.
            blocks.Add(new CommentBlock.Mention(found!.UserId, null));
            rest = rest[(earliest + foundToken!.Length)..];
        }

        return blocks;
    }

    private static IReadOnlyList<CommentBlock> TrimmingEdgeWhitespace(List<CommentBlock> blocks)
    {
        if (blocks.Count == 0)
        {
            return blocks;
        }

        // Only the first and last blocks are trimmed, so whitespace next to a leading or trailing
        // mention block is kept in the neighbouring inner text block.
        if (blocks[0] is CommentBlock.Text leading)
        {
            blocks[0] = leading with { Content = leading.Content.TrimStart() };
        }

        if (blocks[^1] is CommentBlock.Text trailing)
        {
            blocks[^1] = trailing with { Content = trailing.Content.TrimEnd() };
        }

        return blocks.Where(block => block is not CommentBlock.Text { Content.Length: 0 }).ToList();
    }

    /// <summary>
    /// A person picked from the dropdown. Equality compares both the user id and the display name.
    /// </summary>
    /// <param name="UserId">UserId.</param>
    /// <param name="DisplayName">DisplayName.</param>
    public sealed record Mention(Guid UserId, string DisplayName)
    {
        /// <summary>Display name preceded by @; the literal text inserted into the draft.</summary>
        public string Token => "@" + DisplayName;
    }
}
