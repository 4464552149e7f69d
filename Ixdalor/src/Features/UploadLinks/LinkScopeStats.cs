using System;
using System.Collections.Generic;
using Ixdalor.Core.Models;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// Folders and files, counted the way the share sheet counts them — one line under the scope
/// folder's title. This is the "in this folder" figure <c>LinkDraft.CarriedSize</c> carries in
/// bytes, counted off the same snapshot so the line and the Preserve-rows toggle cannot disagree.
///
/// <c>IsPartial</c> marks a listing that stopped at its cap (<see cref="LinkScopedFolder.VisibleEntries"/>),
/// so a folder worked through in pages reads "47+ items" rather than a total it does not know.
/// </summary>
public sealed record LinkScopeStats(int DirectoryCount = 0, int FileCount = 0, long TotalBytes = 0L, bool IsPartial = false)
{
    public int ItemCount => DirectoryCount + FileCount;

    /// <summary>Counted over a snapshot's entries — or however much of one has been worked through.</summary>
    public static LinkScopeStats Of(IEnumerable<FolderEntry> entries, bool isPartial = false)
    {
        var directories = 0;
        var files = 0;
        long bytes = 0;
        foreach (var entry in entries)
        {
            // Anything that is not a navigable folder counts as a file, including entries with no
            // size.
            if (entry.IsNavigableFolder)
            {
                directories++;
            }
            else
            {
                files++;
                // Negative sizes count as zero so a bad entry cannot pull the total below what the
                // other files add up to.
                bytes += Math.Max(entry.Size, 0L);
            }
        }

        return new LinkScopeStats(directories, files, bytes, isPartial);
    }

    /// <summary>"4 folders", "128 files", or "132 items" for a scope holding both kinds; a "+" follows the count when it is partial.</summary>
    public string CountLabel
    {
        get
        {
            string kind =
                FileCount == 0 ? DirectoryCount == 1 ? "folder" : "folders" :
                DirectoryCount == 0 ? FileCount == 1 ? "file" : "files" : ItemCount == 1 ? "item" : "items";
            // With no entries this reads "0 folders", since both counts are zero and the first
            // branch wins.
            return $"{ItemCount}{(IsPartial ? "+" : "")} {kind}";
        }
    }
}

/// <summary>
/// Bytes to one decimal, decimal units — "1.9 GB" for 1,907,425,090 — the Size column's ladder
/// (ADR-00011). A size is a file fact; a total for what a link carries is too, and counting it in
/// binary would put it out of step with the column the toggle sits above.
/// </summary>
public static class LinkScopeBytes
{
    private static readonly string[] Units = ["B", "KB", "MB", "GB", "TB"];

    public static string Format(long bytes)
    {
        double value = Math.Max(bytes, 0L);
        int unit = 0;
        // The thresholds follow the rounding of the format below: 999.6 KB would print as "1000
        // KB", so it moves up at 999.5; from MB on one decimal shows, so the cut is 999.95. TB is
        // the last rung, and larger values stay in TB.
        while (unit < Units.Length - 1 && value >= (unit >= 2 ? 999.95 : 999.5))
        {
            value /= 1000d;
            unit++;
        }

        // Bytes and KB print whole, larger units with one decimal; for example 1,907,425,090
        // divides three times to 1.907 and reads "1.9 GB".
        return unit < 2 ? $"{value:0} {Units[unit]}" : $"{value:0.0} {Units[unit]}";
    }
}
