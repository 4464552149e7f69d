namespace Ixdalor.Features.Comments.Core;

/// <summary>
/// One maximal run of text that shares a single link. Plain text (no destination) is a run
/// whose <see cref="Link"/> is null, so an inline wiki link and an ordinary word both carry
/// their attributes through the same structure, in source order.
/// </summary>
public sealed record InlineRun(string Text, Uri? Link);

/// <summary>
/// The single value every comment text field is built on. It is immutable, canonical
/// (ordered maximal runs, empty runs removed, equal neighbouring links merged) and compares
/// by value, so the editor can mirror it into its document without feedback loops and tests
/// can compare results directly.
/// </summary>
public sealed class AttributedText : IEquatable<AttributedText>
{
    /// <summary>The empty value.</summary>
    public static readonly AttributedText Empty = new([]);

    /// <summary>
    /// Kept private and only ever filled by Canonicalize, so every instance holds ordered,
    /// non-empty runs with no two neighbours sharing a link.
    /// </summary>
    private readonly InlineRun[] _runs;

    private AttributedText(InlineRun[] runs) => _runs = runs;

    /// <summary>The canonical runs, in order.</summary>
    public IReadOnlyList<InlineRun> Runs => _runs;

    /// <summary>The visible text with every link attribute dropped.</summary>
    public string Text => string.Concat(_runs.Select(static r => r.Text));

    /// <summary>True when there is no visible text.</summary>
    public bool IsEmpty => _runs.Length == 0;

    /// <summary>Plain text: one run with no link.</summary>
    public static AttributedText Plain(string text) => FromRuns([new InlineRun(text, null)]);

    /// <summary>A single-run value, for example one wiki-link pill.</summary>
    public static AttributedText Run(string text, Uri? link) => FromRuns([new InlineRun(text, link)]);

    /// <summary>Build from arbitrary runs. Output is always canonical.</summary>
    public static AttributedText FromRuns(IEnumerable<InlineRun> runs) => new(Canonicalize(runs));

    /// <summary>Concatenate, canonicalising so adjacent equal links merge.</summary>
    public AttributedText Append(AttributedText other) => FromRuns(_runs.Concat(other._runs));

    /// <summary>Concatenate plain text or a link-attributed string onto the end.</summary>
    public AttributedText Append(string text, Uri? link = null) => FromRuns(_runs.Append(new InlineRun(text, link)));

    /// <summary>
    /// Substring by character offsets into <see cref="Text"/>, preserving each retained run's
    /// attributes and re-canonicalising. Selection and copy both hand editors a substring.
    /// </summary>
    public AttributedText Substring(int start, int endExclusive)
    {
        var pieces = new List<InlineRun>();
        var cursor = 0;
        foreach (var run in _runs)
        {
            // Offsets are counted in Text characters across all runs; a run covering characters 3
            // to 8 of "ab" + "cdefgh" yields runStart 2 and runEnd 8.
            var runStart = cursor;
            var runEnd = cursor + run.Text.Length;
            cursor = runEnd;
            // Clamping to the run and skipping s >= e means out-of-range or reversed bounds just
            // drop runs, so start > endExclusive returns Empty instead of throwing.
            var s = Math.Max(start, runStart);
            var e = Math.Min(endExclusive, runEnd);
            if (s < e)
            {
                pieces.Add(new InlineRun(run.Text.Substring(s - runStart, e - s), run.Link));
            }
        }

        // Re-canonicalising matters because cut pieces can be empty or leave equal links adjacent;
        // FromRuns merges and drops them.
        return FromRuns(pieces);
    }

    /// <summary>Value equality: same visible text with the same link attribution per character.</summary>
    public bool Equals(AttributedText? other) =>
        other is not null && _runs.AsSpan().SequenceEqual(other._runs);

    /// <inheritdoc/>
    public override bool Equals(object? obj) => Equals(obj as AttributedText);

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Runs are records, so hashing each one matches the element-wise SequenceEqual in Equals;
        // two values with equal runs hash the same.
        var hash = new HashCode();
        foreach (var run in _runs)
        {
            hash.Add(run);
        }

        return hash.ToHashCode();
    }

    /// <summary>Operator equality, delegating to <see cref="Equals(AttributedText)"/>.</summary>
    public static bool operator ==(AttributedText? left, AttributedText? right) =>
        left is null ? right is null : left.Equals(right);

    /// <summary>Operator inequality, the negation of operator equality.</summary>
    public static bool operator !=(AttributedText? left, AttributedText? right) => !(left == right);

    private static InlineRun[] Canonicalize(IEnumerable<InlineRun> runs)
    {
        var merged = new List<InlineRun>();
        foreach (var run in runs)
        {
            // Empty runs would make otherwise equal values compare unequal and would break
            // merging, so they are dropped before anything else.
            if (run.Text.Length == 0)
            {
                continue;
            }

            // Uri equality goes through the static Equals, so two null links match and plain text
            // merges with plain text.
            if (merged.Count > 0 && Equals(merged[^1].Link, run.Link))
            {
                merged[^1] = merged[^1] with { Text = merged[^1].Text + run.Text };
            }
            else
            {
                merged.Add(run);
            }
        }

        return merged.ToArray();
    }
}
