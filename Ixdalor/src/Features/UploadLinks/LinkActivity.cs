using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// What has happened through one link.
/// </summary>
/// <remarks>
/// Downloads and uploads carry a count and the bytes behind it. Comments and people are counts only.
/// </remarks>
public sealed record LinkActivity
{
    /// <summary>Nothing has happened through this link yet.</summary>
    public static readonly LinkActivity None = new();

    public int Opens { get; init; }
    public int Comments { get; init; }
    public Tally Downloads { get; init; }
    public Tally Uploads { get; init; }
    public int People { get; init; }

    /// <summary>
    /// The newest thing any of it recorded. <c>null</c> when none of it has one.
    /// </summary>
    public DateTimeOffset? LastActivityAt { get; init; }

    /// <summary>
    /// The stats that apply to a link of this type, leaving out those with a count of zero.
    /// </summary>
    public IReadOnlyList<Stat> Stats(LinkType type)
    {
        // Comments and people carry no bytes, so their tallies use zero; only downloads and
        // uploads bring bytes to the tooltip.
        var comments = new Stat(StatKind.Comments, new Tally(Comments, 0));
        var downloads = new Stat(StatKind.Downloads, Downloads);
        var uploads = new Stat(StatKind.Uploads, Uploads);
        var people = new Stat(StatKind.People, new Tally(People, 0));

        // Upload links show only uploads and people, and download links only downloads and people.
        // Any other type gets all four, in StatKind order.
        var all = type switch
        {
            LinkType.Upload => new[] { uploads, people },
            LinkType.Download => new[] { downloads, people },
            _ => new[] { comments, downloads, uploads, people },
        };
        // Zero counts are dropped, so an untouched link yields an empty list.
        return all.Where(s => s.Count > 0).ToList();
    }

    /// <summary>"Opened 3 times" / "No uploads yet" - the one sentence a card says about its own activity.</summary>
    public string Summary(LinkType type)
    {
        if (type == LinkType.Upload)
        {
            return "No uploads yet";
        }
        return Opens <= 0 ? "Nobody has opened this link yet" : $"Opened {Opens} {(Opens == 1 ? "time" : "times")}";
    }

    /// <summary>
    /// A stamp as a short phrase relative to <paramref name="now"/>.
    /// </summary>
    public static string LastActiveLabel(DateTimeOffset at, DateTimeOffset now)
    {
        // When at is later than now, the age is negative; the first branch then holds, and the
        // one-minute floor gives "1m ago".
        var age = now - at;
        // Calendar days are compared in now's offset, so a stamp made in another zone lands on the
        // day the viewer sees.
        var day = at.ToOffset(now.Offset).Date;
        if (age.TotalSeconds < 3600)
        {
            // Anything under a minute still reads "1m ago"; e.g. 150 seconds reads "2m ago".
            return $"{Math.Max((int)(age.TotalSeconds / 60), 1)}m ago";
        }
        // Hours are used only while it is still the same calendar day; e.g. 23:30 seen at 01:00
        // the next day reads "Yesterday", not "1h ago".
        if (age.TotalSeconds < 86400 && day == now.Date)
        {
            return $"{(int)(age.TotalSeconds / 3600)}h ago";
        }
        if (day == now.Date.AddDays(-1))
        {
            return "Yesterday";
        }
        // Same year leaves the year out.
        var format = day.Year == now.Year ? "MMM d" : "MMM d, yyyy";
        // Month names and order follow the current culture.
        return day.ToString(format, System.Globalization.CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Whether <paramref name="lhs"/> sorts before <paramref name="rhs"/> in the given direction, or <c>null</c>
    /// when neither one does.
    /// </summary>
    /// <remarks>
    /// A missing stamp sorts after a present one whichever direction is asked.
    /// </remarks>
    public static bool? SortsBefore(DateTimeOffset? lhs, DateTimeOffset? rhs, bool ascending) =>
        lhs switch
        {
            null when rhs is null => null,
            null => false,
            _ when rhs is null => true,
            _ when lhs == rhs => null,
            _ => ascending ? lhs < rhs : lhs > rhs,
        };

    /// <summary>How many rows, and what those rows were worth.</summary>
    public readonly record struct Tally(int Count, long Bytes);

    /// <summary>One line of a link's activity.</summary>
    public readonly record struct Stat(StatKind Kind, Tally Tally)
    {
        public int Count => Tally.Count;

        /// <summary>
        /// The count in words; downloads and uploads add the bytes behind it.
        /// </summary>
        public string Tooltip => Kind switch
        {
            StatKind.Comments => Counted("comment", "comments"),
            StatKind.Downloads => Counted("download", "downloads") + " · " + LinkScopeBytes.Format(Tally.Bytes),
            StatKind.Uploads => Counted("file uploaded", "files uploaded") + " · " + LinkScopeBytes.Format(Tally.Bytes),
            _ => Counted("person", "people"),
        };

        /// <summary>
        /// Only exactly one takes the singular; zero reads plural, e.g. "0 comments".
        /// </summary>
        private string Counted(string one, string many) => $"{Count} {(Count == 1 ? one : many)}";
    }

    /// <summary>The order the card reports its stats in.</summary>
    public enum StatKind
    {
        Comments,
        Downloads,
        Uploads,
        People,
    }
}
