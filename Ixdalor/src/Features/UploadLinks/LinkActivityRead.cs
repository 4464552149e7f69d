using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// What one identity has actually looked at, kept apart for every identity on the machine.
/// </summary>
/// <remarks>
/// Seen is a view, not data, and it is the identity's alone - two people sharing a machine see different
/// numbers tick up.
/// </remarks>
public sealed record LinkActivityRead(string UserId, IReadOnlyDictionary<string, LinkActivityTally> Tallies)
{
    /// <summary>
    /// The read of one identity: the links whose folder path matches the identity, first one per path kept.
    /// </summary>
    public static LinkActivityRead Create(string userId, IEnumerable<(string Path, string FolderPath, LinkActivityTally Tally)> links)
    {
        var mine = new Dictionary<string, LinkActivityTally>();
        foreach (var link in links)
        {
            // The folder path is matched against the identity ignoring case.
            if (string.Equals(link.FolderPath, userId, StringComparison.OrdinalIgnoreCase))
            {
                // TryAdd keeps the first tally seen for a path; later duplicates are ignored.
                mine.TryAdd(link.Path, link.Tally);
            }
        }
        // The identity is stored lower-cased whatever case was passed in.
        return new LinkActivityRead(userId.ToLowerInvariant(), mine);
    }
}

/// <summary>
/// The tallies that were showing when links were last looked at, by link path.
/// </summary>
/// <remarks>
/// A link whose current tallies exceed the seen ones carries news; one that shows less than was seen has none.
/// </remarks>
public sealed class LinkActivitySeen
{
    /// <summary>
    /// The baseline is copied, so later changes to the caller's dictionary don't alter what counts
    /// as seen.
    /// </summary>
    public LinkActivitySeen(IReadOnlyDictionary<string, LinkActivityTally> baseline) =>
        Tallies = new Dictionary<string, LinkActivityTally>(baseline);

    public IReadOnlyDictionary<string, LinkActivityTally> Tallies { get; private set; }

    /// <summary>
    /// A link missing from the seen set is compared against a default tally, so any open or nonzero
    /// count on it counts as news.
    /// </summary>
    public bool HasUnseen(IReadOnlyDictionary<string, LinkActivityTally> current) =>
        current.Any(link => link.Value.IsNewsSince(Tallies.GetValueOrDefault(link.Key, default)));

    /// <summary>
    /// Copied for the same reason as the baseline; the caller may keep changing its dictionary.
    /// </summary>
    public void MarkSeen(IReadOnlyDictionary<string, LinkActivityTally> current) =>
        Tallies = new Dictionary<string, LinkActivityTally>(current);

    /// <summary>
    /// Lowers each seen tally, per kind, to what the link currently shows, so a count that dropped and rises
    /// again is reported as news. Links that were never seen are left out. <c>true</c> when anything moved.
    /// </summary>
    public bool AbsorbDrops(IReadOnlyDictionary<string, LinkActivityTally> current)
    {
        var absorbed = new Dictionary<string, LinkActivityTally>(Tallies);
        var changed = false;
        foreach (var (path, card) in current)
        {
            if (absorbed.TryGetValue(path, out var mark))
            {
                // Each kind takes the lower value; e.g. seen 5 comments and now 3 becomes 3, so a
                // later rise to 4 reads as news. Opened stays set only while both still say
                // opened.
                var joined = new LinkActivityTally(
                    mark.Opened && card.Opened,
                    Math.Min(mark.Comments, card.Comments),
                    Math.Min(mark.Downloads, card.Downloads),
                    Math.Min(mark.Uploads, card.Uploads));
                // Record structs compare by value, so links that did not move leave changed false.
                if (joined != mark)
                {
                    absorbed[path] = joined;
                    changed = true;
                }
            }
        }
        // Links absent from current keep their old seen tally.
        Tallies = absorbed;
        return changed;
    }

    /// <summary>
    /// Whether both hold the same tallies for the same links.
    /// </summary>
    public bool SameAs(LinkActivitySeen other) =>
        Tallies.Count == other.Tallies.Count && Tallies.All(link => other.Tallies.TryGetValue(link.Key, out var b) && b == link.Value);

    public string ToJson() => JsonSerializer.Serialize(Tallies);

    /// <summary>
    /// The stored tallies, or <c>null</c> when the json is empty or broken.
    /// </summary>
    public static LinkActivitySeen? FromJson(string json)
    {
        // An empty string means nothing was stored yet; it is not treated as an error.
        if (string.IsNullOrEmpty(json))
        {
            return null;
        }
        try
        {
            // A json null literal deserializes to null and is treated like nothing stored.
            var tallies = JsonSerializer.Deserialize<Dictionary<string, LinkActivityTally>>(json);
            return tallies is null ? null : new LinkActivitySeen(tallies);
        }
        catch (JsonException)
        {
            return null;
        }
    }
}

/// <summary>
/// The tallies of one link that are compared to decide whether it carries news.
/// </summary>
public readonly record struct LinkActivityTally(
    bool Opened = false,
    int Comments = 0,
    int Downloads = 0,
    int Uploads = 0)
{
    /// <summary>
    /// A tally from the link's totals; any open counts as opened.
    /// </summary>
    public static LinkActivityTally FromTotals(int opens, int comments, int downloads, int uploadedFiles) =>
        new(opens > 0, comments, downloads, uploadedFiles);

    /// <summary>Whether this holds something <paramref name="seen"/> does not.</summary>
    internal bool IsNewsSince(LinkActivityTally seen) =>
        Opened && !seen.Opened || Comments > seen.Comments || Downloads > seen.Downloads || Uploads > seen.Uploads;
}
