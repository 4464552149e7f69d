using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Ixdalor.Features.ReceivePage;

/// <summary>
/// Local names, folder names and sizes for the Download Received Link page, the parts
/// of it with nothing to do with the API.
/// </summary>
public static class LinkDownload
{
    /// <summary>"1 item · 24.6 MB" for a whole public link.</summary>
    public static string SummaryLine(IReadOnlyList<ReceivedLinkItem> items) =>
        ItemCount(items.Count) + " · " + Size(items.Sum(item => item.Size));

    /// <summary>
    /// Only exactly one takes the singular; zero reads "0 items".
    /// </summary>
    public static string ItemCount(int count) => count == 1 ? "1 item" : $"{count} items";

    /// <summary>
    /// Where a link saves without asking first: the downloads folder itself for a single
    /// entry; otherwise a folder under it named for the link.
    /// </summary>
    public static string DefaultDestination(
        string downloads, string linkName, IReadOnlyList<ReceivedLinkItem> items) =>
        items.Count == 1 ? downloads : Path.Combine(downloads, FolderName(linkName));

    /// <summary>
    /// The folder the chosen-folder rule should examine: where a lone top-level entry of a
    /// public link really lands. A file saves flat into `destination`, but a lone *folder*
    /// entry saves as `<folder>/…` underneath it, so the guard measures that child,
    /// not the chosen root. A collection keeps `destination` itself.
    /// </summary>
    public static string LandingFolder(
        string destination, IReadOnlyList<ReceivedLinkItem> items) =>
        items.Count == 1 && items[0].Kind == ReceivedLinkItem.ItemKind.Folder &&
        items[0].Path.Count == 0
            ? LandingPath(destination, items[0].Name)
            : destination;

    /// <summary>
    /// The link's name made safe as a local folder name, with a fallback when nothing
    /// usable is left.
    /// </summary>
    public static string FolderName(string linkName)
    {
        // Only the file-name-invalid characters: link names ordinarily contain spaces.
        char[] unsafeChars = Path.GetInvalidFileNameChars();
        // Invalid characters become '-' rather than being dropped, so names keep their length and
        // word breaks.
        string safe = new(linkName.Select(c => unsafeChars.Contains(c) ? '-' : c).ToArray());
        // Leading and trailing dots and dashes are stripped as well, so a name made only of
        // replaced characters reaches the fallback.
        string trimmed = safe.Trim().Trim('.', '-');
        return trimmed.Length == 0 ? "Ixdalor download" : trimmed;
    }

    /// <summary>
    /// An entry's slash-separated catalog path under the destination, each segment made
    /// file-name safe. `entryPath` must already include the item's own name.
    /// </summary>
    public static string LandingPath(string destination, string entryPath) =>
        entryPath
            .Split('/', StringSplitOptions.RemoveEmptyEntries)
            .Select(SafeName)
            .Aggregate(destination, Path.Combine);

    /// <summary>
    /// The partial file for a landing path: the landing path with `.download` appended.
    /// </summary>
    public static string PartialPath(string landing) => landing + ".download";

    private static string SafeName(string name)
    {
        // Dot segments are replaced so a catalog path cannot climb above or point back at the
        // destination.
        if (name is "." or "..")
        {
            return "_";
        }
        char[] invalid = Path.GetInvalidFileNameChars();
        return new string(name.Select(c => invalid.Contains(c) ? '-' : c).ToArray());
    }

    /// <summary>
    /// A short label for the destination: its last two segments, drive names left out.
    /// </summary>
    public static string DestinationLabel(string destination)
    {
        var segments = destination
            .Split(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar },
                StringSplitOptions.RemoveEmptyEntries)
            .Where(name => !name.EndsWith(':'))
            .ToList();
        // Skip never goes negative; a one-segment path shows that segment alone.
        return string.Join(" / ", segments.Skip(Math.Max(0, segments.Count - 2)));
    }

    public static string Size(long bytes) => UploadLinks.LinkScopeBytes.Format(bytes);
}
