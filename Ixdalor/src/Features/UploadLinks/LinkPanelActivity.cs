using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// One person's activity on a link.
/// </summary>
public sealed record LinkPanelVisitor(
    Guid Id,
    string Name,
    string? Email,
    string? AvatarUrl,
    int Opens,
    int Comments,
    int Downloads,
    long DownloadedBytes,
    int UploadedFiles,
    long UploadedBytes,
    DateTimeOffset LastActiveAt)
{
    /// <summary>Someone who opened the link without signing in.</summary>
    public bool IsAnonymous => Email is null;
}

/// <summary>Summed activity across every visitor on a link.</summary>
public sealed record LinkPanelTotals(
    int Opens = 0,
    int Comments = 0,
    int Downloads = 0,
    long DownloadedBytes = 0,
    int UploadedFiles = 0,
    long UploadedBytes = 0);

/// <summary>
/// Headline, summary and per-visitor detail lines for a link's activity panel. The copy differs
/// by what the link is for — a review is feedback, an upload is for receiving files — so it is
/// derived here rather than assembled in the view.
/// </summary>
public sealed record LinkPanelActivity(
    LinkType Type,
    LinkPanelTotals Totals,
    IReadOnlyList<LinkPanelVisitor> Visitors)
{
    /// <summary>The tab's label. A review keeps the plain "Activity" heading.</summary>
    public static string TabTitle(LinkType type) => type switch
    {
        LinkType.Upload => "Files Uploaded",
        LinkType.Download => "Downloads",
        _ => "Activity"
    };

    /// <summary>The headline line — what these people have done.</summary>
    public string Summary
    {
        get
        {
            var parts = new List<string>();
            if (Type == LinkType.Review)
            {
                // The reviewer count is the number of listed visitors, not a total, so people who
                // were not signed in are only counted if they appear in Visitors.
                parts.Add(Count(Visitors.Count, "reviewer", "reviewers"));
                parts.Add(Count(Totals.Comments, "comment", "comments"));
            }

            // Downloads are listed for every link type once there are any. Only a download link
            // adds the byte total, e.g. "2 downloads · 40 MB transferred".
            if (Totals.Downloads > 0)
            {
                var count = Count(Totals.Downloads, "download", "downloads");
                parts.Add(Type == LinkType.Download
                    ? $"{count} · {LinkScopeBytes.Format(Totals.DownloadedBytes)} transferred"
                    : count);
            }

            if (Type == LinkType.Review)
                parts.Add(Count(Totals.UploadedFiles, "file uploaded", "files uploaded"));

            // Count returns an empty string for zero, so zero tallies are dropped here rather than
            // shown as "0 comments". A review with no activity ends up with nothing left and falls
            // through to the opens and empty lines below.
            var line = parts.Where(p => p.Length > 0).ToList();
            if (line.Count > 0)
                return string.Join(" · ", line);
            // Opens alone never appear in the joined line. They are only the fallback headline,
            // e.g. 3 opens and nothing else gives "Opened 3×".
            if (Totals.Opens > 0)
                return Capitalized(Opened(Totals.Opens));

            return Type == LinkType.Download ? "No downloads yet" : "No activity yet";
        }
    }

    /// <summary>Shown under the headline when there is nobody to list.</summary>
    public string EmptyText => Totals.Opens == 0
        ? "Nobody has opened this link yet"
        : $"{Capitalized(Opened(Totals.Opens))} by people who weren’t signed in";

    /// <summary>The muted second line on a visitor row.</summary>
    public string Detail(LinkPanelVisitor visitor)
    {
        var parts = new List<string>();
        if (Type == LinkType.Review)
            parts.Add(Count(visitor.Comments, "comment", "comments"));
        if (visitor.Downloads > 0)
        {
            var count = Count(visitor.Downloads, "download", "downloads");
            parts.Add(Type == LinkType.Download
                ? $"{count} · {LinkScopeBytes.Format(visitor.DownloadedBytes)}"
                : count);
        }
        if (Type == LinkType.Review)
            parts.Add(Count(visitor.UploadedFiles, "file uploaded", "files uploaded"));
        // Unlike the headline, a visitor row keeps the open count alongside the other parts. A row
        // with no tallies at all comes out as an empty string.
        if (visitor.Opens > 0)
            parts.Add(Opened(visitor.Opens));

        return string.Join(" · ", parts.Where(p => p.Length > 0));
    }

    /// <summary>
    /// Both 0 and the singular get special cases, e.g. 1 gives "1 comment", 4 gives "4 comments"
    /// and 0 gives "".
    /// </summary>
    private static string Count(int value, string one, string many) =>
        value == 0 ? string.Empty : $"{value} {(value == 1 ? one : many)}";

    private static string Opened(int times) => times == 1 ? "opened once" : $"opened {times}×";

    /// <summary>
    /// An empty string is returned unchanged, and only the first character is upper-cased.
    /// </summary>
    private static string Capitalized(string text) =>
        text.Length == 0 ? text : char.ToUpperInvariant(text[0]) + text[1..];
}
