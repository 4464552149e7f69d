namespace Ixdalor.Features.UploadLinks;

using Ixdalor.Core.Models;

/// <summary>
/// The presentation the finished-link sheet reads from: the capability chips, the suggested
/// covers and the failure messages. Everything that changes what the viewer may do is already
/// in <see cref="LinkCreateRequest" /> — this only turns it back into words.
/// </summary>
public static class LinkShare
{
    /// <summary>How many cover images are suggested by default.</summary>
    public const int SuggestedCoverLimit = 5;

    /// <summary>
    /// The capabilities a link confers, as words. A Download link never says Watch, and an
    /// upload link is allowed nothing else.
    /// </summary>
    public static IReadOnlyList<string> Chips(LinkType type, LinkSettings settings, LinkScope scope, DateTimeOffset? now = null)
    {
        var chips = new List<string>();

        switch (type)
        {
            case LinkType.Upload:
                chips.Add("Upload only");
                break;
            case LinkType.Download:
                chips.Add("Download");
                break;
            // Every type other than Upload and Download lands here, so any new type reads as a
            // Watch link until it gets its own case.
            default:
                chips.Add("Watch");
                if (settings.AllowComments) chips.Add("Comment");
                if (settings.AllowDownloads) chips.Add("Download");
                // A single file can't receive uploads, so the Upload chip is left off even when
                // the setting is on.
                if (settings.AllowUploads && !scope.IsFile) chips.Add("Upload");
                break;
        }

        // The password chip needs both the switch and a password entered, so a switch left on with
        // an empty field never shows it.
        if (settings.RequirePassword && settings.HasPassword) chips.Add("Password");

        if (settings.ExpiresAt is { } expiresAt)
        {
            var local = expiresAt.ToLocalTime();
            // The year is dropped only when the expiry falls in the current local year; a link
            // ending in a later year shows it in full.
            var sameYear = local.Year == (now ?? DateTimeOffset.Now).ToLocalTime().Year;
            chips.Add("Until " + local.ToString(sameYear ? "MMM d" : "MMM d yyyy", System.Globalization.CultureInfo.CurrentCulture));
        }

        return chips;
    }

    /// <summary>
    /// Which items can stand as a folder's cover: the first few that support a thumbnail, in the
    /// folder's own order.
    /// </summary>
    public static IReadOnlyList<FolderEntry> SuggestedCovers(IEnumerable<FolderEntry> entries, int limit = SuggestedCoverLimit) =>
        entries.Where(static e => e.SupportsThumbnail).Take(limit).ToList();

    /// <summary>
    /// The path of <paramref name="entry"/> relative to <paramref name="root"/>, as segments.
    /// Null when <paramref name="entry"/> is not inside the root.
    /// </summary>
    public static IReadOnlyList<string>? CoverNames(FolderEntry entry, FolderEntry root)
    {
        // Trailing separators are trimmed first so "/a/b/" and "/a/b" build the same prefix.
        var rootPath = root.Path.TrimEnd('/', '\\');
        var entryPath = entry.Path.Replace('\\', '/');
        var prefix = rootPath.Replace('\\', '/') + "/";
        // Ordinal match on the root plus a trailing slash, so a sibling such as "/a/bc" is never
        // taken as inside "/a/b".
        if (!entryPath.StartsWith(prefix, StringComparison.Ordinal)) return null;

        var relative = entryPath[prefix.Length..].Split('/', StringSplitOptions.RemoveEmptyEntries);
        // An entry equal to the root yields no segments and counts as not inside it.
        return relative.Length == 0 ? null : relative;
    }

    /// <summary>The sheet's message when the link can't be created at all.</summary>
    public static string SendFailure(LinkType type) => "Failed to send " + LinkTypes.Title(type).ToLowerInvariant();

    /// <summary>
    /// The sheet's note when the link is made but some of the recipients weren't emailed:
    /// which, and that the others were sent.
    /// </summary>
    public static string UnsentFailure(IReadOnlyList<string> emails)
    {
        // One name stands alone, two take "and", three or more get a serial comma: "a, b, and c".
        // An empty list falls to the last arm and throws on emails[^1].
        var who = emails.Count switch
        {
            1 => emails[0],
            2 => emails[0] + " and " + emails[1],
            _ => string.Join(", ", emails.Take(emails.Count - 1)) + ", and " + emails[^1],
        };
        return "Couldn't email " + who + ". The others were sent.";
    }
}
