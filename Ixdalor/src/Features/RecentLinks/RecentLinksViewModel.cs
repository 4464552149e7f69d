using Ixdalor.Core;
using Ixdalor.Features.ReceivePage;
using Ixdalor.Features.UploadLinks;

namespace Ixdalor.Features.RecentLinks;

/// <summary>
/// The recently opened links, as the home page shows them.
/// </summary>
public sealed class RecentLinksViewModel
{
    /// <summary>
    /// At most four reads are in flight at once.
    /// </summary>
    private const int ConcurrentReads = 4;

    private readonly RecentLinksStore _store;
    private readonly IRecentLinkAvailabilityReader _reader;
    private readonly Func<DateTimeOffset> _now;
    private readonly Action<LinkFunnelEvent> _funnel;

    public RecentLinksViewModel(RecentLinksStore store, IRecentLinkAvailabilityReader reader, Func<DateTimeOffset>? now = null, Action<LinkFunnelEvent>? funnel = null)
    {
        _store = store;
        _reader = reader;
        _now = now ?? (() => DateTimeOffset.UtcNow);
        _funnel = funnel ?? LinkFunnel.Send;
    }

    /// <summary>
    /// Reports to the funnel that the page's create-account offer was clicked.
    /// </summary>
    public void ReportCreateAccount(LinkFunnel.AccountPlacement placement) =>
        _funnel(LinkFunnel.CreateAccountClicked(placement));

    public RecentLinksStore Store => _store;

    /// <summary>
    /// What the list looks like when it is shown. A link whose transfer is running
    /// shows the transfer's progress; otherwise a row shows its pill, or when it has
    /// none, when it was opened.
    /// </summary>
    public IReadOnlyList<Row> Rows
    {
        get
        {
            // One moment for the whole pass.
            var now = _now();

            return _store.Links
                .Select(link =>
                {
                    var run = _store.CarriedRun(link.Id);
                    // A running transfer takes the row over; pill and age are left empty.
                    if (run is { IsActive: true })
                        return new Row(link, run, null, null);

                    // A failed transfer is shown in place of the link's own pill.
                    var pill = run?.CurrentPhase == LinkDownloadRun.Phase.Failed
                        ? "Download failed" : link.Pill;

                    // Each row carries exactly one of progress, pill or opened age.
                    return pill is null
                        ? new Row(link, null, null, RecentLink.OpenedLabel(link.OpenedAt, now))
                        : new Row(link, null, pill, null);
                })
                .ToList();
        }
    }

    /// <summary>Whether signing out ends a download that is still running.</summary>
    public bool LoginStopsADownload => _store.HasActiveCarriedDownload;

    /// <remarks>
    /// Asks about every link that is not downloading and whose answer is stale, a few
    /// at a time.
    /// </remarks>
    public async Task RefreshAvailabilityAsync()
    {
        // The same moment is passed to every read and stamped as the check time, so stale tests
        // and results agree.
        var now = _now();
        // Running downloads are skipped, so a refresh does not ask about a link in the middle of
        // downloading.
        var links = _store.Links
            .Where(link => _store.ActiveRun(link.Id) is null && _store.NeedsAvailabilityCheck(link.Id, now))
            .ToList();

        using var gate = new SemaphoreSlim(ConcurrentReads);

        // Task.WhenAll keeps input order, so answers[i] belongs to links[i].
        var answers = await Task.WhenAll(links.Select(async link =>
        {
            await gate.WaitAsync();
            try { return await _reader.ReadAsync(link, now); }
            finally { gate.Release(); }
        }));

        var byLink = new Dictionary<Guid, RecentLink.Availability>();
        for (var i = 0; i < links.Count; i++)
        {
            // A null answer leaves the link unchecked, so the next refresh asks again.
            if (answers[i] is { } availability)
                byLink[links[i].Id] = availability;
        }

        _store.SetAvailability(byLink, now);
    }

    /// <summary>
    /// What opening a link does, by the kind of link it is.
    /// </summary>
    public static DeepLink.Destination Destination(RecentLink link) => link.LinkKind switch
    {
        RecentLink.Kind.Upload => new DeepLink.Destination.UploadLink(link.Id),
        RecentLink.Kind.Download => new DeepLink.Destination.DownloadLink(link.Id),
        _ => new DeepLink.Destination.ReviewLink(link.Id),
    };

    /// <summary>
    /// What a pasted link opens, or nothing with the reason in <paramref name="error"/>.
    /// Empty text opens nothing and has no error.
    /// </summary>
    public static DeepLink.Destination? PastedDestination(string text, out string? error)
    {
        error = null;

        var asGiven = text.Trim();
        // Blank or whitespace-only text returns null with no error, so nothing is reported as
        // wrong.
        if (asGiven.Length == 0) return null;

        var uri = Uri.TryCreate(asGiven, UriKind.Absolute, out var parsed) ? parsed : null;
        // Text that is not an absolute URI, or that parses to nothing openable, gets the same
        // error.
        var destination = uri is null ? null : RecentLink.Openable(DeepLink.Parse(uri));

        if (destination is null)
            error = "That isn't a Ixdalor link. Paste the link you were sent.";

        return destination;
    }

    /// <summary>
    /// A row on the home page.
    /// </summary>
    public sealed record Row(RecentLink Link, LinkDownloadRun? Progress, string? Pill, string? Opened)
    {
        public RecentLink Link { get; init; } = Link;
        public LinkDownloadRun? Progress { get; init; } = Progress;
        public string? Pill { get; init; } = Pill;
        public string? Opened { get; init; } = Opened;
    }
}
