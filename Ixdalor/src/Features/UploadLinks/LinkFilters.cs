using System.Collections.Generic;
using System.Linq;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// Which tab a link belongs under, and what each tab says and counts.
/// </summary>
public static class LinkFilters
{
    /// <summary>What the tab says.</summary>
    public static string Title(this LinkFilter filter) => filter switch
    {
        LinkFilter.All => "All",
        LinkFilter.Upload => "Upload",
        LinkFilter.Download => "Download",
        _ => "Review",
    };

    /// <summary>
    /// The kind a filter narrows to, or <c>null</c> when it narrows to none of them.
    /// </summary>
    public static LinkType? NarrowsTo(this LinkFilter filter) => filter switch
    {
        LinkFilter.Upload => LinkType.Upload,
        LinkFilter.Download => LinkType.Download,
        LinkFilter.Review => LinkType.Review,
        _ => null,
    };

    /// <summary>
    /// Whether a link of this type belongs under the filter.
    /// </summary>
    public static bool Includes(this LinkFilter filter, LinkType type) => filter.NarrowsTo() is not { } kind || kind == type;

    /// <summary>
    /// How many of the given links each tab lands.
    /// </summary>
    public static IReadOnlyDictionary<LinkFilter, int> Counts(IEnumerable<LinkType> types)
    {
        // Copied first so a lazy source is walked once rather than once per tab.
        var typed = new List<LinkType>(types);
        // A filter that narrows to nothing counts every link; e.g. two uploads and one review give
        // All 3, Upload 2, Download 0, Review 1. Only the filters listed in All get a key.
        return All.ToDictionary(f => f, f => typed.Count(t => f.Includes(t)));
    }

    /// <summary>
    /// The order the tabs read in.
    /// </summary>
    public static readonly IReadOnlyList<LinkFilter> All =
        [LinkFilter.All, LinkFilter.Upload, LinkFilter.Download, LinkFilter.Review];
}
