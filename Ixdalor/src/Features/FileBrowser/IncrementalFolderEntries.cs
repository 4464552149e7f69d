using System.Collections.ObjectModel;
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.UI.Xaml.Data;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Windows.Foundation;

namespace Ixdalor.Features.FileBrowser;

/// <summary>One page of folder contents — <see cref="Entries"/> plus the server's cursor for the next page.</summary>
/// <param name="Entries">The entries of just this page.</param>
/// <param name="EndCursor">The cursor after this page; null once the folder is exhausted.</param>
/// <param name="HasNextPage">Whether the server reports more pages.</param>
public readonly record struct FolderEntryPage(
    IReadOnlyList<FolderEntry> Entries,
    string? EndCursor,
    bool HasNextPage);

/// <summary>
/// The remote browser's item source — an observable collection that pages itself in through
/// <see cref="ISupportIncrementalLoading"/>: the first page is supplied up front, and the next page
/// is fetched when the list asks for more items. Every page passes through a presentation step
/// that the owner can replace with <see cref="RemergeAsync"/>.
/// </summary>
public sealed class IncrementalFolderEntries
    : ObservableCollection<FolderEntry>, ISupportIncrementalLoading
{
    /// <summary>IxdalorLog category for incremental loading.</summary>
    private const string LogCategory = "IncrementalFolderEntries";

    /// <summary>Fetches one page of the folder — the owner's query bound to that page's cursor.</summary>
    public delegate Task<FolderEntryPage> PageFetcher(string? cursor, CancellationToken ct);

    /// <summary>
    /// The presentation step layered over every page: transforms a page's raw entries into the
    /// presented list, and reports whether another page is wanted. <c>continuation</c> is
    /// true when the page follows an earlier page rather than starting the listing.
    /// </summary>
    public delegate (IReadOnlyList<FolderEntry> Items, bool WantsAnotherPage) PageMerge(
        IReadOnlyList<FolderEntry> page, bool continuation);

    private readonly PageFetcher _fetch;
    private PageMerge _merge;
    private string? _nextCursor;
    private bool _isLoading;
    private bool _pagingDisabled;
    private readonly CancellationTokenSource _cts = new();
    private readonly List<IReadOnlyList<FolderEntry>> _pages = new();

    /// <summary>
    /// The identity presentation — every page's entries unchanged, always wanting another page.
    /// </summary>
    public static PageMerge AsListed { get; } =
        (page, _) => (page, WantsAnotherPage: true);

    /// <summary>The first page arrived from the query's initial fetch; the cursor is supplied there.</summary>
    /// <param name="firstPage">The first page of entries.</param>
    /// <param name="nextCursor">The cursor to the next page.</param>
    /// <param name="hasNextPage">Whether the server reports more pages.</param>
    /// <param name="fetch">Fetches one page of the folder — the owner's query bound to that page's cursor.</param>
    /// <param name="merge">The presentation step layered over every page.</param>
    public IncrementalFolderEntries(
        IReadOnlyList<FolderEntry> firstPage,
        string? nextCursor,
        bool hasNextPage,
        PageFetcher fetch,
        PageMerge merge) : base(merge(firstPage, false).Items)
    {
        _fetch = fetch;
        _merge = merge;
        _pages.Add(firstPage);
        // A null cursor marks the listing as exhausted; a cursor the server sent alongside
        // hasNextPage false is dropped.
        _nextCursor = hasNextPage ? nextCursor : null;
    }

    /// <summary>
    /// Applies a new presentation step to every fetched page — the ones already shown and any fetched
    /// since the re-present began. <paramref name="stillCurrent"/> is polled between the off-thread
    /// merge and the collection mutation, so a navigation that supersedes the view abandons the
    /// re-present without touching it; a disabled collection abandons the same way. Returns whether the
    /// first page wants another.
    /// </summary>
    /// <param name="merge">The presentation step to apply to every fetched page.</param>
    /// <param name="stillCurrent">Polled between the off-thread merge and the collection mutation; a false return abandons the re-present.</param>
    public async Task<bool> RemergeAsync(PageMerge merge, Func<bool> stillCurrent)
    {
        // Snapshot the page list, because a page load can append to _pages while the merge runs on
        // the pool thread.
        var pages = _pages.ToList();
        var merged = await Task.Run(() => pages
            .Select((page, index) => merge(page, continuation: index > 0))
            .ToList());
        // A disabled or superseded collection keeps the presentation it had.
        if (_pagingDisabled || !stillCurrent())
            return merged[0].WantsAnotherPage;

        // Pages fetched by LoadMoreCoreAsync while the off-thread merge ran are not in the
        // snapshot, so they are merged here on the calling thread and the rebuilt list covers
        // every page in _pages.
        for (var index = merged.Count; index < _pages.Count; index++)
            merged.Add(merge(_pages[index], continuation: true));
        // The new step is adopted only once the re-present commits, so an abandoned re-present
        // leaves later page loads using the old step.
        _merge = merge;

        // Clear and re-add rather than diffing: each page's presented items can differ in count,
        // so positions can't be mapped. Example: first page 40 entries presented as 12, second
        // page 40 entries presented as 30, giving 42 items.
        Clear();
        foreach (var step in merged)
            foreach (var entry in step.Items)
                Add(entry);
        return merged[0].WantsAnotherPage;
    }

    /// <inheritdoc />
    public bool HasMoreItems => !_pagingDisabled && _nextCursor is not null;

    /// <summary>Stops further paging — for a view being discarded. Cancels the fetch in flight.</summary>
    public void DisablePaging()
    {
        _pagingDisabled = true;
        _cts.Cancel();
    }

    /// <inheritdoc />
    public IAsyncOperation<LoadMoreItemsResult> LoadMoreItemsAsync(uint count)
        => AsyncInfo.Run(_ => LoadMoreCoreAsync());

    private async Task<LoadMoreItemsResult> LoadMoreCoreAsync()
    {
        // The list can ask for more while a fetch is still pending; _isLoading makes that call
        // return zero so the same cursor is not fetched twice.
        if (_isLoading || _pagingDisabled || _nextCursor is null)
            return new LoadMoreItemsResult { Count = 0 };
        _isLoading = true;
        try
        {
            var page = await _fetch(_nextCursor, _cts.Token);
            // DisablePaging may run while the fetch is awaited, and a fetcher can finish without
            // honoring the token, so a late page is dropped rather than added to a discarded view.
            if (_pagingDisabled)
                return new LoadMoreItemsResult { Count = 0 };
            // Raw entries are kept, not the merged ones, so RemergeAsync can run a different step
            // over every page.
            _pages.Add(page.Entries);
            var merged = _merge(page.Entries, true).Items;
            foreach (var entry in merged)
                Add(entry);
            // A cursor is kept only when the server reports another page; a null cursor makes
            // HasMoreItems false and ends paging.
            _nextCursor = page.HasNextPage ? page.EndCursor : null;
            return new LoadMoreItemsResult { Count = (uint)merged.Count };
        }
        catch (OperationCanceledException)
        {
            // Cancellation comes from DisablePaging, so it ends the load quietly with zero items.
            return new LoadMoreItemsResult { Count = 0 };
        }
        catch (Exception ex)
        {
            // A failed page is logged and reported as zero items. The cursor is unchanged, so the
            // next request retries the same page.
            IxdalorLog.Warn(LogCategory, $"Page load failed: {ex.Message}", nameof(LoadMoreCoreAsync));
            return new LoadMoreItemsResult { Count = 0 };
        }
        finally
        {
            _isLoading = false;
        }
    }

}
