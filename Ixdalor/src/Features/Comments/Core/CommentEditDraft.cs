namespace Ixdalor.Features.Comments.Core;

/// <summary>A comment edited through the shared composer.</summary>
/// <remarks>
/// Only text runs and mentions feed the editor. A mention shows as its plain
/// <see cref="CommentInlineFlow.MentionToken"/> and is kept in <see cref="Mentions"/> so
/// <see cref="Blocks"/> can write it back. Other blocks are kept verbatim.
/// <see cref="CanSave"/> requires a change beyond the loaded attributed content.
/// </remarks>
public sealed class CommentEditDraft
{
    private readonly List<ComposerDraft.Mention> _mentions;
    private readonly AttributedText _original;

    public CommentEditDraft(IReadOnlyList<CommentBlock> blocks)
    {
        // Starts empty so a comment with no text or mention blocks loads as empty editor content.
        var attributed = AttributedText.Empty;
        var mentions = new List<ComposerDraft.Mention>();
        var preservedBlocks = new List<CommentBlock>();
        // Tracks only text and mention blocks, so a preserved block between two runs never
        // triggers a join space.
        CommentBlock? previous = null;
        foreach (var block in blocks)
        {
            AttributedText run;
            switch (block)
            {
                case CommentBlock.Text text:
                    // Each run carries its own sanitized href, so an inline link survives
                    // a no-op saved edit.
                    run = AttributedText.Run(
                        text.Content,
                        text.Href is null ? null : CommentLinkRules.SafeUrl(text.Href));
                    break;
                case CommentBlock.Mention mention:
                    if (mention.Author is { } author)
                    {
                        var entry = new ComposerDraft.Mention(mention.UserId, author.DisplayName);
                        // Skips a repeat of the same user and name, so a user mentioned twice is
                        // listed once.
                        if (!mentions.Contains(entry))
                        {
                            mentions.Add(entry);
                        }
                    }
                    // Plain token displayed; Blocks() emits the mention itself.
                    run = AttributedText.Plain(CommentInlineFlow.MentionToken(mention.Author));
                    break;
                default:
                    preservedBlocks.Add(block);
                    // Skips the spacing step and leaves previous unchanged, so preserved blocks
                    // never affect how text runs join.
                    continue;
            }

            if (previous is not null && CommentInlineFlow.NeedsSpace(previous, block))
            {
                attributed = attributed.Append(" ");
            }

            attributed = attributed.Append(run);
            previous = block;
        }

        Attributed = attributed;
        _mentions = mentions;
        PreservedBlocks = preservedBlocks;
        // Snapshot of the seeded content; CanSave compares against it, so reloading unchanged
        // content cannot be saved.
        _original = attributed;
    }

    /// <summary>Styled, linked editor content, seeded from the loaded comment.</summary>
    public AttributedText Attributed { get; set; }

    /// <summary>The loaded mentions (user id and display name).</summary>
    public IReadOnlyList<ComposerDraft.Mention> Mentions => _mentions;

    /// <summary>Non-text, non-mention blocks kept verbatim, appended after the text.</summary>
    public IReadOnlyList<CommentBlock> PreservedBlocks { get; }

    public string Text => Attributed.Text;

    /// <summary>Replaces the editor content with unstyled text.</summary>
    public void SetPlainText(string newText) => Attributed = AttributedText.Plain(newText);

    /// <summary>
    /// A draft holding only preserved blocks is not empty even when its text is blank.
    /// </summary>
    public bool IsEmpty => string.IsNullOrWhiteSpace(Text) && PreservedBlocks.Count == 0;

    /// <summary>A change beyond the loaded attributed content.</summary>
    public bool CanSave => !Attributed.Equals(_original) && !IsEmpty;

    /// <summary>The edited content as blocks, followed by the preserved blocks.</summary>
    public IReadOnlyList<CommentBlock> Blocks() =>
        new ComposerDraft(Attributed, _mentions).Blocks().Concat(PreservedBlocks).ToList();
}
