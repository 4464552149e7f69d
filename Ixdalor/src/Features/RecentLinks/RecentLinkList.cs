namespace Ixdalor.Features.RecentLinks;

/// <summary>
/// The list's two rules: what opening a link does to the list, and how long that list is allowed
/// to grow.
/// </summary>
public static class RecentLinkList
{
    /// <summary>
    /// The cap, so the list cannot grow without bound.
    /// </summary>
    public const int Limit = 50;

    public static IReadOnlyList<RecentLink> Recording(RecentLink link, IReadOnlyList<RecentLink> list)
    {
        // An entry that has its own detail replaces the stored one, even when the two differ.
        if (link.Detail is null)
        {
            // This open carries no detail of its own, so keep the one the existing row for this link
            // already has; the new link's other fields still win.
            var existing = list.FirstOrDefault(l => l.Id == link.Id);
            if (existing?.Detail is { } detail) link = link with { Detail = detail };
        }

        // The new entry goes first and any older row with the same Id is dropped, so a link
        // appears once, most recent first; the cap then drops the oldest.
        return new[] { link }
            .Concat(list.Where(l => l.Id != link.Id))
            .Take(Limit)
            .ToList();
    }
}
