using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using LinkReview.V1;
using Ixdalor.Features.Comments;
using Ixdalor.Features.Comments.Core;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Features.UploadPage;

namespace Ixdalor.Features.ReceivePage;

/// <summary>
/// The review-link page: the presentation folded from the link, the listing, the
/// chosen <see cref="ViewMode"/> and whether the holder may post. Navigation is
/// held locally.
/// </summary>
public sealed partial class LinkReviewViewModel : ObservableObject
{
    private const string LogCategory = nameof(ReceivePage);

    private readonly string _password;
    private readonly UploadLinkGraphQL _graphQL;
    private readonly Func<bool> _canPost;
    private readonly Action<ReceivedLinkItem> _onDownload;
    private CancellationTokenSource? _loadCts;
    private bool _shapeKnown;
    private ViewMode? _openedView;

    public ReceivedLink Link { get; }

    /// <summary>
    /// Whether the opened link holds one file, as the probe answered. Cached until
    /// a one-file read fails.
    /// </summary>
    private bool OneFile { get; set; }

    public CommentsSession CommentsSession { get; }

    public CommentsService CommentsService { get; }

    public CommentComposerViewModel ComposerViewModel { get; }

    public IReadOnlyList<string> Path { get; private set; } = Array.Empty<string>();

    public IReadOnlyList<LinkFolderEntry> Entries { get; private set; } = Array.Empty<LinkFolderEntry>();

    public enum FolderPhase
    {
        Loading,
        Loaded,
        Failed,
    }

    [ObservableProperty]
    private FolderPhase folder = FolderPhase.Loading;

    [ObservableProperty]
    private Presentation? presentation;

    public string? Search { get; private set; }

    public string? NextCursor { get; private set; }

    public ViewMode? ChosenView { get; private set; }

    [ObservableProperty]
    private string? selectedName;

    [ObservableProperty]
    private bool showsComments;

    [ObservableProperty]
    private bool showsDetail;

    /// <summary>
    /// Whether the detail pane is the window's only content rather than a side
    /// panel beside the grid.
    /// </summary>
    public bool DetailIsOnlyPane =>
        Presentation is { Browses: false } p &&
        (!p.ShowsCommentsToggle || !ShowsComments);

    /// <summary>
    /// Whether the detail pane is up at all — as a panel beside the grid or as the
    /// window's only content.
    /// </summary>
    public bool DetailShown => ShowsDetail || DetailIsOnlyPane;

    partial void OnShowsCommentsChanged(bool value)
    {
        // Hiding comments when the detail pane is the only content would leave it with nothing
        // open, so detail is forced on.
        if (!value && DetailIsOnlyPane)
        {
            ShowsDetail = true;
        }
    }

    /// <summary>The folder row under the selection.</summary>
    public LinkFolderEntry? SelectedEntry =>
        SelectedName is not null && Presentation is { } p
            ? p.Rows
                .Where(row => row.Index < Entries.Count)
                .Select(row => Entries[(int)row.Index])
                .FirstOrDefault(entry => entry.Name == SelectedName)
            : null;

    public LinkReviewViewModel(
        ReceivedLink link,
        string password,
        UploadLinkGraphQL graphQL,
        Func<bool> canPost,
        Action<ReceivedLinkItem> onDownload,
        ICommentsApi commentsService)
    {
        Link = link;
        _password = password;
        _graphQL = graphQL;
        _canPost = canPost;
        _onDownload = onDownload;
        // A link's reviewer has no user id here: the comments are the link's, not an account's.
        CommentsService = new CommentsService(commentsService, () => null);
        CommentsSession = CommentsService.MakeSession();
        ComposerViewModel = new CommentComposerViewModel(CommentsSession, commentsService,
            CommentsService.PendingStore, () => false, () => null, () => { });
    }

    /// <summary>The first load of the current path.</summary>
    public Task LoadAsync() => OpenAsync(Path);

    /// <summary>The error view's retry — the current path read again.</summary>
    public Task RetryAsync() => OpenAsync(Path);

    /// <summary>The grid's open UI event — a sub-folder row moves to its listing.</summary>
    public void Open(LinkFolderEntry entry)
    {
        if (entry.Kind == LinkEntryKind.Folder)
        {
            _ = OpenAsync([.. Path, entry.Name]);
        }
    }

    /// <summary>The breadcrumb's go-to-depth UI event: zero is the holder's root.</summary>
    public void GoTo(int depth)
    {
        // The current depth itself is excluded, so picking the last crumb does not reload.
        if (depth >= 0 && depth < Path.Count)
        {
            // Take(depth) keeps the first depth segments: with path a/b/c, depth 1 opens a.
            _ = OpenAsync([.. Path.Take(depth)]);
        }
    }

    /// <summary>Back one level.</summary>
    public void GoUp() => GoTo(Path.Count - 1);

    /// <summary>The gallery's select UI event.</summary>
    public void Select(LinkFolderEntry? entry)
    {
        SelectedName = entry?.Name;
        Represent();
    }

    /// <summary>The header's view-mode picker UI event.</summary>
    public void Choose(ViewMode view)
    {
        ChosenView = view;
        Represent();
    }

    /// <summary>The header's search field UI event — client-side, no request.</summary>
    public void SetSearch(string? search)
    {
        if (search == Search)
        {
            return;
        }

        Search = search;
        Represent();
    }

    /// <summary>
    /// Whether the trailing pagination read failed. Held until
    /// <see cref="RetryMoreAsync"/>, so the automatic paging does not retry endlessly.
    /// </summary>
    [ObservableProperty]
    private bool moreFailed;

    /// <summary>The trailing pagination read — skipped while a read is in flight,
    /// when no page is left, before the folder has loaded, or after a failure
    /// (which latches until RetryMoreAsync).</summary>
    public async Task LoadMoreAsync()
    {
        // The cursor and token are captured here so a navigation during the read can be detected
        // afterwards.
        if (_loadingMore || MoreFailed || NextCursor is not { } cursor ||
            Folder != FolderPhase.Loaded || _loadCts is not { } cts)
        {
            return;
        }

        _loadingMore = true;
        LinkFolderPage page;
        try
        {
            page = await _graphQL.FetchLinkFolderPageAsync(
                Link.Id, _password, Path, cursor, cts.Token);
        }
        catch (Exception e)
        {
            // A cancelled read belongs to a listing already replaced, so it neither logs nor
            // latches a failure.
            if (cts.IsCancellationRequested)
            {
                // The in-flight flag stays set here; the OpenAsync that cancelled this read has
                // already cleared it.
                return;
            }

            IxdalorLog.Warn(LogCategory, $"list more of review link {Link.Id} folder failed: {e.Message}", nameof(LoadMoreAsync));
            _loadingMore = false;
            // Latching stops Represent's ReadsOn from starting the same failing read again at
            // once.
            MoreFailed = true;
            Represent();
            return;
        }

        // A changed cursor means another read or a new open already moved the listing on, so this
        // page would duplicate or misplace rows.
        if (cts.IsCancellationRequested || NextCursor != cursor)
        {
            return;
        }

        // Pages append in cursor order; with a page of 50 after 100 rows, Entries holds 150.
        Entries = Entries.Concat(page.Entries).ToArray();
        NextCursor = page.NextCursor;
        _loadingMore = false;
        Represent();
    }

    /// <summary>The footer's retry UI event — clears the latch and reads the next window.</summary>
    public Task RetryMoreAsync()
    {
        MoreFailed = false;
        return LoadMoreAsync();
    }

    /// <summary>The host's sign-in changed: the presentation folds again.</summary>
    public void SignInChanged()
    {
        Represent();
    }

    /// <summary>The detail pane's Download button UI event — the selection under the
    /// presentation's selection path hands off when the presentation allows it.</summary>
    public void DownloadSelection()
    {
        if (Presentation is not { CanDownloadSelection: true } presentation ||
            SelectedEntry is not { } entry)
        {
            return;
        }

        _onDownload(new ReceivedLinkItem(
            entry.Name,
            entry.ItemKind,
            entry.Kind == LinkEntryKind.Folder ? 0 : entry.Size,
            [.. presentation.SelectionPath]));
    }

    private async Task OpenAsync(IReadOnlyList<string> path)
    {
        // Cancelling the previous load first lets its awaits see cancellation and return without
        // writing over this listing's state.
        _loadCts?.Cancel();
        _loadCts?.Dispose();
        var cts = new CancellationTokenSource();
        _loadCts = cts;
        // Every piece of per-listing state resets before the read, so a stale cursor, selection or
        // failure latch never carries into the new path.
        Path = path;
        Entries = Array.Empty<LinkFolderEntry>();
        NextCursor = null;
        _loadingMore = false;
        MoreFailed = false;
        _openedView = null;
        SelectedName = null;
        // Search resets to empty rather than null, so a later SetSearch(null) still counts as a
        // change and folds again.
        Search = "";
        Folder = FolderPhase.Loading;
        Represent();
        try
        {
            LinkFolderPage page;
            // Only the root is probed; a sub-folder path is always read as a folder listing.
            if (!_shapeKnown && path.Count == 0)
            {
                // The probe: one read answers whether the link holds one file;
                // no answer fails the load.
                var chosen = await _graphQL.ReceivedLinkHoldsOneFileAsync(Link.Id, _password, cts.Token);
                if (cts.IsCancellationRequested)
                {
                    return;
                }

                if (chosen is not { } inspected)
                {
                    // A probe that gives no answer leaves the shape unknown, so the next load of
                    // the root probes again.
                    Folder = FolderPhase.Failed;
                    Represent();
                    return;
                }

                // Latched only on a real answer; later navigation and retries skip the probe until
                // a one-file read fails.
                _shapeKnown = true;
                OneFile = inspected;
            }

            if (OneFile)
            {
                var entry = await _graphQL.FetchLinkOneFileAsync(Link.Id, _password, cts.Token);
                page = new LinkFolderPage([entry], null);
            }
            else
            {
                page = await _graphQL.FetchLinkFolderPageAsync(Link.Id, _password, path, null, cts.Token);
            }

            // A newer OpenAsync may have replaced this one during the read; its result must not
            // overwrite the newer listing.
            if (cts.IsCancellationRequested)
            {
                return;
            }

            Entries = page.Entries;
            NextCursor = page.NextCursor;
            Folder = FolderPhase.Loaded;
            if (OneFile)
            {
                // One-file detail shows by construction: the single entry is selected.
                SelectedName = page.Entries.FirstOrDefault()?.Name;
            }

            Represent();
            // The view judged at the open holds for this listing's life.
            _openedView = Presentation?.View;
        }
        catch (Exception e)
        {
            if (cts.IsCancellationRequested)
            {
                return;
            }

            IxdalorLog.Warn(LogCategory, OneFile
                ? $"read review link {Link.Id} file failed: {e.Message}"
                : $"list review link {Link.Id} folder failed: {e.Message}", nameof(OpenAsync));
            // A failed folder read keeps the cached shape; only a failed one-file read forces a
            // fresh probe.
            if (OneFile)
            {
                // The cached shape may be wrong: the retry probes afresh.
                _shapeKnown = false;
            }

            Folder = FolderPhase.Failed;
            Represent();
        }
    }

    private void Represent()
    {
        var presentation = LinkReviewPresenter.Present(
            Link,
            _canPost(),
            Path,
            Entries,
            Search ?? "",
            ChosenView ?? _openedView,
            SelectedName,
            moreToRead: NextCursor != null,
            moreFailed: MoreFailed,
            oneFile: OneFile);
        Presentation = presentation;
        // The comments session follows every fold, so it drops its subject when the selection or
        // comments mode goes away.
        CommentsSession.SelectionChanged(Commentable(presentation), true);
        // Represent can start a page read and LoadMoreAsync calls Represent again, so this chain
        // continues until ReadsOn is false, a read is in flight, the cursor runs out or a failure
        // latches.
        if (presentation?.ReadsOn == true)
        {
            _ = LoadMoreAsync();
        }
    }

    private bool _loadingMore;

    /// <summary>
    /// The selected entry as the comments' subject, while the presentation shows
    /// comments.
    /// </summary>
    private FolderEntry? Commentable(Presentation? presentation)
    {
        if (presentation is not { Comments: CommentsMode.Post or CommentsMode.ReadOnly } ||
            SelectedEntry is not { } entry)
        {
            return null;
        }

        var selectionPath = presentation.SelectionPath.ToArray();
        // The address is built from the presentation's selection path, which need not equal Path
        // plus the name.
        var sri = LinkFileAddress.SriOf(Link.Id, selectionPath);
        return new FolderEntry
        {
            Name = entry.Name,
            Path = "/" + string.Join("/", selectionPath),
            Type = entry.Kind switch
            {
                LinkEntryKind.Video => EntryType.Video,
                LinkEntryKind.Audio => EntryType.Audio,
                LinkEntryKind.Image => EntryType.Image,
                _ => EntryType.Unspecified,
            },
            AgentId = Link.Id,
            Sri = sri,
            Size = entry.Size,
            DateModified = entry.ModifiedAt,
        };
    }
}
