using System;
using System.Collections.Generic;
using System.Linq;
using ProxyListing.V1;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;

namespace Ixdalor.Features.FileBrowser;

/// <summary>
/// The proxy results the browser knows about, and whether the enumeration that produced them has
/// succeeded.
/// </summary>
public sealed record FolderProxies(IReadOnlyList<ProxyJob> Jobs, bool Known)
{
    /// <summary>
    /// Nothing is archived and the enumeration has succeeded, so no folder has proxy output.
    /// </summary>
    public static FolderProxies None { get; } = new(Array.Empty<ProxyJob>(), true);

    /// <summary>
    /// The enumeration has not succeeded, so neither absence nor presence of proxy output has been
    /// established for any folder.
    /// </summary>
    public static FolderProxies Unknown { get; } = new(Array.Empty<ProxyJob>(), false);

    /// <summary>
    /// Whether <paramref name="path"/> is an invented folder of any of this snapshot's jobs. Null
    /// where there are no jobs or the answer could not be had.
    /// </summary>
    public ProxyInventedFolderResult InventedFolder(string path)
    {
        // With no jobs no folder can be invented, so the listing call is skipped and null is
        // returned, the same as an undecided answer.
        if (Jobs.Count == 0) return null;

        var request = new ProxyInventedFolderRequest { Path = path };
        // Sends each job's root with its already encoded presentation bytes, so nothing is
        // serialised again per query.
        request.Jobs.AddRange(Jobs.Select(job => new ProxyListingJob
        {
            JobRoot = job.JobRoot,
            Presentation = job.Encoded
        }));

        var verdict = ProxyPresentation.InventedFolder(request);
        // Null means the answer could not be had, not that the folder is real; only a warning is
        // logged and null goes back to the caller.
        if (verdict == null)
            IxdalorLog.Warn("ProxyOverlayLoader", $"Could not tell whether '{path}' is an invented folder.",
                nameof(InventedFolder));
        return verdict;
    }

    /// <summary>
    /// The roots of the media that invent <paramref name="path"/>, empty for a real folder and for
    /// one that could not be judged.
    /// </summary>
    public IReadOnlyList<string> InventorsOf(string path)
    {
        // Null from no jobs, a failed check or missing roots all become an empty list.
        IReadOnlyList<string> roots = InventedFolder(path)?.InventorRoots;
        return roots ?? Array.Empty<string>();
    }
}
