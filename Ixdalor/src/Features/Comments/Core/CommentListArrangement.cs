namespace Ixdalor.Features.Comments.Core;

/// <summary>Comment-list filter chips. OR across chips — each chip hides one
/// category, so stacking chips widens the hidden set.</summary>
public record struct CommentListFilter
{
    public bool HideResolved { get; set; }

    public bool HideOutdated { get; set; }

    public bool HideDMs { get; set; }

    /// <summary>
    /// True when at least one chip hides something; when false, Arrange only sorts.
    /// </summary>
    public readonly bool IsActive => HideResolved || HideOutdated || HideDMs;
}

/// <summary>Filter and sort arrangement of the thread list. A thread is hidden when any
/// active chip rules it out.</summary>
/// <remarks>
/// <c>Timecode</c> sorts timecoded threads by their timecode then <c>CreatedAt</c>, with
/// untimed threads after them.
/// <c>Newest</c>/<c>Oldest</c> sort by <c>CreatedAt</c>.
/// </remarks>
public static class CommentListArrangement
{
    public static IReadOnlyList<CommentThread> Arrange(IReadOnlyList<CommentThread> threads,
        CommentSortOrder sort, CommentListFilter filter)
    {
        // Chips stack as successive Where filters: each one removes more threads and never adds
        // any back.
        IEnumerable<CommentThread> filtered = threads;
        if (filter.HideResolved)
        {
            filtered = filtered.Where(thread => !thread.Root.IsResolved);
        }

        if (filter.HideOutdated)
        {
            // Only the Outdated status is hidden; every other currency value stays visible.
            filtered = filtered.Where(thread => thread.Currency != CommentCurrencyStatus.Outdated);
        }

        if (filter.HideDMs)
        {
            filtered = filtered.Where(thread => !thread.Root.IsPrivate);
        }

        return sort switch
        {
            CommentSortOrder.Timecode => filtered
                .OrderBy(thread => thread.Root.StartTimeMs is null ? 1 : 0)
                .ThenBy(thread => thread.Root.StartTimeMs ?? 0)
                .ThenBy(thread => thread.Root.CreatedAt).ToList(),
            CommentSortOrder.Newest => filtered.OrderByDescending(thread => thread.Root.CreatedAt).ToList(),
            CommentSortOrder.Oldest => filtered.OrderBy(thread => thread.Root.CreatedAt).ToList(),
            _ => filtered.ToList(),
        };
    }
}
