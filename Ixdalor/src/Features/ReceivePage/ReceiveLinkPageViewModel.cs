using System.Diagnostics;
using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Core.Logging;
using Ixdalor.Features.UploadLinks;
using Ixdalor.Features.UploadPage;

namespace Ixdalor.Features.ReceivePage;

/// <summary>
/// State behind the receive-a-link page. The model works out which of the Figma
/// states the loaded link is in, asks for a password first when the link has
/// one, then lists its items and steers the transfer: one file takes a
/// save-as-name, several unpack into a folder. The Figma names both the folder
/// and the default destination after the link; `Destination` is that default
/// unless the downloader picked somewhere else. `Start` assembles the
/// destination path and drives a <see cref="LinkDownloadRun"/> the page renders
/// instead of the state cards.
/// </summary>
public sealed partial class ReceiveLinkPageViewModel : ObservableObject
{
    private const string LogCategory = "ReceivePage";

    private readonly UploadLinkGraphQL _graphQL;
    private readonly ILinkFileDownloader _downloader;
    private readonly Ixdalor.Features.RecentLinks.RecentLinksStore? _recentLinks;
    private readonly Func<bool> _isSignedOut;
    private readonly Func<LinkOpener> _opener;
    private readonly string? _carriedPassword;
    private readonly string _downloadsDirectory;
    private readonly Func<DateTimeOffset> _now;
    private readonly Action<LinkFunnelEvent> _funnel;
    private readonly Func<bool?> _signedIn;
    private bool _reportedOpen;

    // One verified view per window visit, so reopening the link (or its tab)
    // while it is still open doesn't count twice; see LinkOpenRecord.
    private readonly LinkOpenRecord _opens;

    public enum Phase
    {
        Loading,
        Loaded,
        LoadFailed,
        NotReceivable,
        NotFound,
    }

    [ObservableProperty]
    public partial Phase CurrentPhase { get; private set; }

    [ObservableProperty]
    public partial ReceivedLink? Link { get; private set; }

    // What the visitor typed; x:Bind won't write a bare string property
    // in every WinUI version, so it's a community toolkit observable.
    [ObservableProperty]
    private string _passwordInput = "";

    [ObservableProperty]
    public partial string? PasswordError { get; private set; }

    /// <summary>
    /// The password the server accepted, held for the downloads that follow.
    /// The carried password is what a sender or an earlier receive screen
    /// handed over; this is the one the visitor proved here.
    /// </summary>
    public string? VerifiedPassword { get; private set; }

    public enum ItemsPhase
    {
        Loading,
        Loaded,
        Failed,
    }

    [ObservableProperty]
    public partial ItemsPhase CurrentItemsPhase { get; private set; }

    public IReadOnlyList<ReceivedLinkItem> Items { get; private set; } = [];

    [ObservableProperty]
    public partial string? Destination { get; private set; }

    [ObservableProperty]
    public partial LinkDownloadRun? Run { get; private set; }

    public ReceiveLinkRequest Request { get; }

    public ReceiveLinkPageViewModel(ReceiveLinkRequest request, UploadLinkGraphQL graphQL,
        ILinkFileDownloader downloader, Func<LinkOpener> opener,
        string? downloadsDirectory = null, Func<DateTimeOffset>? now = null,
        Ixdalor.Features.RecentLinks.RecentLinksStore? recentLinks = null,
        Func<bool>? isSignedOut = null, LinkDownloadRun? run = null,
        string? carriedPassword = null, Action<LinkFunnelEvent>? funnel = null,
        Func<bool?>? signedIn = null)
    {
        Request = request;
        _graphQL = graphQL;
        _downloader = downloader;
        _recentLinks = recentLinks;
        _isSignedOut = isSignedOut ?? (() => false);
        _opener = opener;
        Run = run;
        _carriedPassword = carriedPassword;
        _downloadsDirectory = downloadsDirectory
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
        _now = now ?? (() => DateTimeOffset.UtcNow);
        Action<LinkFunnelEvent> send = funnel ?? LinkFunnel.Send;
        // Every funnel event is stamped with this link's id here, so callers build events without
        // it.
        _funnel = linkEvent => send(linkEvent.About(request.Id));
        _signedIn = signedIn ?? (() => null);
        // The opener is read when the open is recorded, not at construction, so a sign-in change
        // in between picks the matching flavor.
        _opens = new LinkOpenRecord(password =>
            _graphQL.RecordLinkOpenAsync(Request.Id, password, _opener() == LinkOpener.Account
                ? UploadLinkGraphQL.Flavor.Authorized
                : UploadLinkGraphQL.Flavor.PublicSchema));
    }

    /// <summary>The link's state, given the clock; null until the link's loaded.</summary>
    public ReceiveState? State => Link?.State(_now());

    public async Task LoadAsync()
    {
        CurrentPhase = Phase.Loading;
        try
        {
            var loaded = await _graphQL.FetchReceivedLinkAsync(Request.Id);
            // A carried password that the server accepts clears the unlock card at load; a
            // missing, rejected or unverifiable one leaves PasswordRequired set so the card still
            // shows.
            Link = loaded.PasswordRequired && await AcceptsCarriedPasswordAsync()
                ? loaded with { PasswordRequired = false }
                : loaded;
            CurrentPhase = Phase.Loaded;
            // Reported before items load, so the open event reflects the link's state alone;
            // _reportedOpen keeps any later path from sending a second open.
            ReportOpened(LinkFunnel.OpenedStateOf(Link.State(_now())));
            RecordIfSignedOut();
            CountOpen();
            RefreshDestination();
            // VerifiedPassword is only set here if the carried password was accepted during this
            // load; otherwise it is null and password-gated items wait for SubmitPasswordAsync.
            await LoadItemsIfReadyAsync(VerifiedPassword);
        }
        catch (UploadLinkGraphQL.NotReceivableException ex)
        {
            IxdalorLog.Warn(LogCategory, $"load received link {Request.Id}: {ex.Message}");
            CurrentPhase = Phase.NotReceivable;
            ReportOpened(LinkFunnel.OpenedWrongType(ex.LinkType, _signedIn()));
        }
        catch (UploadLinkGraphQL.GraphQLException notFound) when (notFound.IsNotFound)
        {
            IxdalorLog.Warn(LogCategory, $"load received link {Request.Id}: no such link");
            CurrentPhase = Phase.NotFound;
            ReportOpened(LinkFunnel.OpenedState.NotFound);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"load received link {Request.Id} failed: {ex.Message}");
            CurrentPhase = Phase.LoadFailed;
            ReportOpened(LinkFunnel.OpenedState.LoadFailed);
        }
    }

    // tldr opens come from the URL's kind, which the online route has from the
    // start and a carried link takes over once it's loaded.
    private ReceivedLink.Kind FunnelKind => Link?.LinkKind ?? Request.LinkKind;

    private void ReportOpened(LinkFunnel.OpenedState state) =>
        ReportOpened(LinkFunnel.Opened(FunnelKind, state, _signedIn()));

    private void ReportOpened(LinkFunnelEvent linkEvent)
    {
        // Every LoadAsync outcome, success or any of the three failures, funnels through here, so
        // a reload or retry of the load never reports a second open.
        if (_reportedOpen)
        {
            return;
        }

        _reportedOpen = true;
        _funnel(linkEvent);
    }

    /// <summary>
    /// The visitor came back to the URL this tab had loaded - Figma 557:6926.
    /// The page state stays as it was; the event comes here so the two levels'
    /// events can't cross.
    /// </summary>
    public void ReportBackToApp() =>
        _funnel(LinkFunnel.BackToApp(FunnelKind, _signedIn(), Run?.IsActive == true));

    /// <summary>
    /// Submitted on the unlock card. tldr verifies a typed password against
    /// the server - `verifyReceivedLinkPassword`, a boolean - and stops the
    /// card on a mismatch (Figma `Receive/Error` 2407:22902, the red field
    /// box and "Incorrect password"), so the page keeps no secret of its own.
    /// <c>HoldsOneFile</c> isn't on the load's public query, so a password'd
    /// review link holding one file (Figma `Receive/Default` 795:21924) is
    /// fetched here once the password checks out.
    /// </summary>
    public async Task SubmitPasswordAsync()
    {
        var candidate = PasswordInput;
        // An empty field or a link not yet loaded does nothing, and the previous error stays
        // shown.
        if (string.IsNullOrEmpty(candidate) || Link is not { } link)
        {
            return;
        }

        // Cleared before the call so a stale error doesn't linger while the check is in flight.
        PasswordError = null;
        bool? holdsOneFile;
        try
        {
            var accepted = await _graphQL.VerifyReceivedLinkPasswordAsync(Request.Id, candidate);
            if (!accepted)
            {
                PasswordError = "Incorrect password. Try again.";
                return;
            }
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(LogCategory, "Password verification failed.", ex);
            PasswordError = "Couldn't verify the password. Try again.";
            return;
        }

        // Stored only after the server accepted it; every later items, review and download call
        // uses this value.
        VerifiedPassword = candidate;
        // Only review links fetch HoldsOneFile again, with the password; other kinds keep what the
        // load returned.
        holdsOneFile = link.LinkKind == ReceivedLink.Kind.Review
            ? await _graphQL.ReceivedLinkHoldsOneFileAsync(Request.Id, candidate)
            : link.HoldsOneFile;
        Link = link with { PasswordRequired = false, HoldsOneFile = holdsOneFile };
        // Called again because the first CountOpen at load skipped nothing-to-count cases, and the
        // password now exists for the record call.
        CountOpen();
        await LoadItemsIfReadyAsync(candidate);
    }

    /// <summary>
    /// Counts this file-page visit toward the link's open totals: a named
    /// browser view (where the GET domain allows a cookie), and the computer
    /// app opening the attachment from the link - tldr's GET-only call, which
    /// that boundary exempts from a sign-in requirement - serialised per link
    /// and at most once per visit. Follow-up reads are backend no-ops once the
    /// id is known.
    /// </summary>
    public void CountOpen()
    {
        if (Link is { } link && _opener() != LinkOpener.Settling)
        {
            // Fire-and-forget: CountOpenAsync logs its own failures, so nothing awaits or observes
            // the task.
            _ = CountOpenAsync(link);
        }
    }

    private async Task CountOpenAsync(ReceivedLink link)
    {
        // Only a ready link, or an offline computer's card, counts as an open.
        var state = link.State(_now());
        // Any other state, such as an expired or locked link, is never counted.
        if (state is not (ReceiveState.Ready or ReceiveState.ComputerOffline))
        {
            return;
        }

        // Offline cards have no password field to type one into.
        if (state == ReceiveState.ComputerOffline && link.PasswordRequired)
        {
            return;
        }

        try
        {
            // LinkOpenRecord holds the once-per-visit rule, so repeated CountOpen calls can reach
            // here safely.
            await _opens.RecordAsync(VerifiedPassword);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"record link open {Request.Id} failed: {ex.Message}");
        }
    }

    /// <summary>
    /// A receive URL's `#full=…` fragment password, proven against the loaded
    /// link before the unlock card is skipped. Vacuous when this link has no
    /// carried password. A mismatch or a network failure keeps the card on
    /// screen, so nothing the page would have hidden is skipped silently.
    /// </summary>
    private async Task<bool> AcceptsCarriedPasswordAsync()
    {
        if (_carriedPassword is not { } password)
        {
            return false;
        }

        try
        {
            if (!await _graphQL.VerifyReceivedLinkPasswordAsync(Request.Id, password))
            {
                return false;
            }
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"verify carried link password {Request.Id} failed: {ex.Message}");
            return false;
        }

        VerifiedPassword = password;
        return true;
    }

    /// <summary>
    /// A signed-out visitor's handoff into the recent-links store - the one
    /// local record the link's creator can't erase by reloading: the tab model
    /// runs for the visitor <see cref="LoadAsync"/> actually showed, a verified
    /// password included, never for an error or rejected-password outcome
    /// (tldr's gate). The size is recorded once the load works it out.
    /// </summary>
    public void RecordIfSignedOut()
    {
        // Does nothing for signed-in visitors, when no store was supplied, or before a link loads.
        if (!_isSignedOut() || _recentLinks is not { } store || Link is not { } link)
        {
            return;
        }

        var now = _now();
        // Size is 0 until items load, and a zero total records no size rather than "0 B"; the
        // later call from LoadItemsIfReadyAsync fills it in.
        var totalSize = CurrentItemsPhase == ItemsPhase.Loaded
            ? Items.Sum(item => item.Size)
            : 0;
        store.Record(new Ixdalor.Features.RecentLinks.RecentLink(
            link.Id,
            link.LinkKind == ReceivedLink.Kind.Review
                ? Ixdalor.Features.RecentLinks.RecentLink.Kind.Review
                : Ixdalor.Features.RecentLinks.RecentLink.Kind.Download,
            link.Name,
            link.CreatorName,
            link.CreatorPictureUrl,
            totalSize > 0 ? LinkDownload.Size(totalSize) : null,
            now,
            Ixdalor.Features.RecentLinks.RecentLink.From(link.State(now))));
    }

    private async Task LoadItemsIfReadyAsync(string? password)
    {
        var link = Link;
        // Items are fetched only for the default screen in the Ready state; review screens and
        // every other state keep the items phase untouched.
        if (link is null || link.Screen != ReceiveScreen.Download || link.State(_now()) != ReceiveState.Ready)
        {
            return;
        }

        CurrentItemsPhase = ItemsPhase.Loading;
        try
        {
            // Items come over GraphQL, not the page: the eventual server returns
            // the page as files as well as folders, and tldr's client works off
            // those files; the decoy filter in the query keeps it to the payload.
            Items = await _graphQL.FetchReceivedLinkItemsAsync(Request.Id, password);
            CurrentItemsPhase = ItemsPhase.Loaded;
            // The default destination depends on the items, so it is recomputed once they arrive,
            // then the recent-links entry is rewritten with the size.
            RefreshDestination();
            RecordIfSignedOut();
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"list received link {Request.Id} items failed: {ex.Message}");
            CurrentItemsPhase = ItemsPhase.Failed;
        }
    }

    /// <summary>Retries the items fetch after a failure, with the verified password.</summary>
    public Task RetryItemsAsync() => LoadItemsIfReadyAsync(VerifiedPassword);

    /// <summary>Whether Download All or a single item's download has something to start with.</summary>
    public bool CanDownload =>
        CurrentItemsPhase == ItemsPhase.Loaded && Items.Count > 0 && Run?.IsActive != true;

    /// <summary>A single one-file item's Download button - the item's own row.</summary>
    public void Download(ReceivedLinkItem item) => Start([item]);

    /// <summary>
    /// A review file's Download button (Figma 884:25222): the review links
    /// are send links done in reverse, downloadable the same way - unless
    /// the link turned the option off (Figma 3486:13522), or the link has no
    /// destination yet.
    /// </summary>
    public void DownloadReviewed(ReceivedLinkItem item)
    {
        // Unlike Start(items), this doesn't require the items list to be loaded, since review
        // screens never load it; it relies on Destination instead.
        if (Link?.CanDownload == true && Run?.IsActive != true && Destination is { } destination)
        {
            Start([item], destination);
        }
    }

    /// <summary>
    /// Whether COMMENTS offers the post field. Figma 1307:11928: the field shows
    /// for an account computer, the public page loads read-only - posting there
    /// would ride the cookie session the anonymous GET boundary doesn't set.
    /// <see cref="MakeReviewViewModel"/> builds the section; what it renders
    /// grows with the screen, so the page re-checks it on screen changes.
    /// </summary>
    public bool CanPostComments => _opener() == LinkOpener.Account;

    /// <summary>
    /// The review section the comments load into (Figma 553-584) — one file's
    /// thread, the comments, the note composer — or null before the link's
    /// first readable frame or for a send link. The section follows the
    /// link's own state, so a review left open across a password-reset wall
    /// follows the link onto its wall and back; the screen text and the post
    /// lockout ride the same Link re-raise.
    /// </summary>
    public LinkReviewViewModel? MakeReviewViewModel()
    {
        // Only review screens in the Ready state get a section; a send link, or a review link past
        // its wall, returns null.
        if (Link is not ({ Screen: ReceiveScreen.FolderReview or ReceiveScreen.SingleAssetReview } and var link) ||
            State != ReceiveState.Ready)
        {
            return null;
        }

        return new LinkReviewViewModel(link, VerifiedPassword, _graphQL,
            () => CanPostComments, DownloadReviewed,
            new LinkCommentsApi(link.Id, VerifiedPassword, _graphQL, () => CanPostComments && link.CanComment));
    }

    /// <summary>Download All - every item in the link, into the current destination.</summary>
    public void DownloadAll() => Start(Items);

    /// <summary>
    /// Starts the run: item paths from the zip structure, the landing folder
    /// from the items, the destination from the picker or the default
    /// (<c>~/Downloads/&lt;folder or file name&gt;</c>, tldr web's `downloadFileToLocation`).
    /// </summary>
    private void Start(IReadOnlyList<ReceivedLinkItem> items)
    {
        // An empty selection, missing destination or active run starts nothing.
        if (CanDownload && Destination is { } destination && items.Count > 0)
        {
            Start(items, destination);
        }
    }

    // Shared by Download, Download All and the review row's Download button,
    // each after its own checks.
    private void Start(IReadOnlyList<ReceivedLinkItem> items, string destination)
    {
        // The landing folder is derived from the destination and the chosen items, so one file and
        // several files can land differently.
        var landing = LinkDownload.LandingFolder(destination, items);
        Start(new LinkDownloadRun(
            items, landing, Request.Id, VerifiedPassword, _graphQL, _downloader), retry: false);
    }

    /// <summary>Where the next download lands - the folder picker's answer.</summary>
    public void ChooseDestination(string folder)
    {
        // A picked folder overrides the default from then on; RefreshDestination never replaces
        // it.
        _pickedDestination = folder;
        RefreshDestination();
    }

    private string? _pickedDestination;

    private void RefreshDestination()
    {
        // On the default screen the default waits for the items, because the name it builds
        // depends on them; review screens get one straight from the link.
        Destination = _pickedDestination ?? (Link is { } link &&
            (link.Screen != ReceiveScreen.Download || CurrentItemsPhase == ItemsPhase.Loaded)
                ? LinkDownload.DefaultDestination(_downloadsDirectory, link.Name, Items)
                : null);
    }

    /// <summary>
    /// The footer's Retry (Figma 555:1151): the failed run's own re-pull of
    /// exactly its failed paths, into the same destination and owned landing
    /// folder, with a fresh presigned URL per file on the first GET - a run
    /// that was Cancelled, or one still active (Retry lights only once a run
    /// has failed), is left alone.
    /// </summary>
    public void RetryFailed()
    {
        // Only a Failed run with at least one failed path is retried; a Cancelled, Done or active
        // run is left as it is.
        if (Run is { CurrentPhase: LinkDownloadRun.Phase.Failed, FailedPaths: { Count: > 0 } } prior)
        {
            Start(LinkDownloadRun.Retrying(prior, Request.Id, VerifiedPassword, _graphQL, _downloader),
                retry: true);
        }
    }

    private void Start(LinkDownloadRun run, bool retry)
    {
        // Run is set before Start so the page shows the new run and any finish callback already
        // finds it current.
        Run = run;
        // Reporting comes before run.Start so the Finished handler is attached before the run
        // could end.
        ReportDownload(run, retry);
        run.Start();
        RecordIfSignedOut();
    }

    // One started-event per click and one grounded finish per run: the
    // terminal outcome is reported once, when the run lands Done or Failed.
    private void ReportDownload(LinkDownloadRun run, bool retry)
    {
        var kind = FunnelKind;
        // The delegates and kind are captured now, so the finish event reports what was true at
        // start even if the link kind changes later.
        var signedIn = _signedIn;
        var funnel = _funnel;
        funnel(LinkFunnel.DownloadStarted(
            kind, signedIn(), run.ItemCount, run.Progress.BytesTotal, retry));

        var started = Stopwatch.StartNew();
        run.Finished = finished =>
        {
            // ExpectedEntries, when known, counts unpacked entries; otherwise the item count
            // stands in.
            var files = finished.Progress.ExpectedEntries ?? finished.ItemCount;
            var bytes = finished.Progress.BytesReceived;
            if (finished.CurrentPhase == LinkDownloadRun.Phase.Done)
            {
                funnel(LinkFunnel.DownloadCompleted(kind, signedIn(), files, bytes, started.Elapsed));
            }
            else
            {
                // Retry reports the remaining set, which the failed tally holds.
                var failedFiles = finished.FailedPaths.Count == 0
                    ? files
                    : finished.FailedPaths.Count;
                funnel(LinkFunnel.DownloadFailed(kind, signedIn(), files, failedFiles, bytes));
            }
        };
    }

    /// <summary>Back to idle after a failure or a moved-on-from finish - the way back.</summary>
    public void ClearRun()
    {
        // The current run is cancelled before it is dropped, so it doesn't keep writing after the
        // page is back to idle.
        Run?.Cancel();
        Run = null;
    }
}
