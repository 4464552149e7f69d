using System.Collections.ObjectModel;
using System.Text;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Features.Sidebar;
using Ixdalor.GraphQL;
using Ixdalor.Services;
using Windows.Storage;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace Ixdalor.Features.Transfers;

/// <summary>
/// Sidebar Jobs tab. Holds one <see cref="JobCardViewModel"/> per live job,
/// keyed by job id, so every list container binds the same card view model per job.
/// 
/// Yours and Others are two independent paginated lists. Each has its own GraphQL
/// cursor, its own LoadState, its own load-more trigger, and its own observable
/// collection.
/// 
/// The card view models (YourCards / OthersCards) are persistent per job and
/// identical in both tabs, so switching tabs does not re-fetch summaries, row
/// expansion state, or poll timers.
/// </summary>
public sealed partial class JobsListViewModel : ObservableObject
{
    private const string LogCategory = "JobsListViewModel";
    private const int PageSize = 10;

    private readonly Guid? _localAgentId;
    private readonly InFlightTransfersStore _inFlight;
    private readonly SubscriptionManager _subscription;
    private readonly DeviceConnectionMonitor? _deviceConnections;
    private readonly Dictionary<Guid, JobCardViewModel> _cardViewModels = new();
    private readonly HashSet<Tab> _loadingTabs = new();
    private readonly HashSet<Guid> _actionInFlight = new();

    public enum Tab { Yours, Others }

    /// The two card collections, persistent per job across tab switches. The view
    /// borrows exactly one at a time through ActiveCards.
    public ObservableCollection<JobCardViewModel> YourCards { get; } = new();
    public ObservableCollection<JobCardViewModel> OthersCards { get; } = new();

    public JobsListViewModel(
        Guid? localAgentId,
        InFlightTransfersStore inFlight,
        SubscriptionManager subscription,
        DeviceConnectionMonitor? deviceConnections = null)
    {
        _localAgentId = localAgentId;
        _inFlight = inFlight;
        _subscription = subscription;
        _deviceConnections = deviceConnections;
        _subscription.PropertyChanged += OnSubscriptionChanged;
        // Seeds the flag from the manager's current state, because the handler above fires only on
        // later changes.
        UpdateTransferEntitled();
    }

    /// Whether file transfer is entitled right now. Starts true so the empty state
    /// does not flash "Upgrade" before the first subscription status arrives;
    /// re-evaluated whenever SubscriptionManager changes.
    [ObservableProperty] private bool _transferEntitled = true;

    private void OnSubscriptionChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        => UpdateTransferEntitled();

    private void UpdateTransferEntitled()
        => TransferEntitled = _subscription.HasEntitlement(FeatureEntitlement.FileTransfer);

    /// Unhooks the subscription handler. The owner must call this when the sidebar
    /// releases the view model, or the manager would keep this (and every card it
    /// references) alive.
    public void Detach()
        => _subscription.PropertyChanged -= OnSubscriptionChanged;

    [ObservableProperty] private Tab _activeTab = Tab.Yours;

    [ObservableProperty] private LoadState<JobIdList> _yourIds =
        LoadState<JobIdList>.Loading();
    [ObservableProperty] private LoadState<JobIdList> _othersIds =
        LoadState<JobIdList>.Loading();

    [ObservableProperty] private Guid? _selectedJobId;

    /// Fires when the user asks to reveal a job's destination in the Ixdalor file
    /// browser. The payload is a navigation sidebar item built by BuildNavigationItem
    /// — agent point plus absolute path — so the listener can navigate without
    /// re-resolving anything. Falls back to the local point when the destination
    /// lives on this machine.
    public event Action<SidebarItem>? ShowInIxdalorRequested;

    /// Native window handle, set by MainWindow after the window is created. Save
    /// pickers need a parent window handle to render.
    public nint WindowHandle { get; set; }

    /// Cards for the active tab.
    public ObservableCollection<JobCardViewModel> ActiveCards
        => ActiveTab == Tab.Yours ? YourCards : OthersCards;

    /// The active tab's list state, for the view's state switch.
    public LoadState<JobIdList> ActiveListState
        => ActiveTab == Tab.Yours ? YourIds : OthersIds;

    // Header counters are live counts of in-flight ids across the whole list, not
    // copies of the server's inFlightCount. They repaint when a subscription result
    // changes a row's status.
    public int YourInFlightCount => CountInFlight(YourIds);
    public int OthersInFlightCount => CountInFlight(OthersIds);

    /// Resumes card polling, loads the first page of both tabs, then selects a job
    /// if none is selected yet.
    public async Task OnAppearAsync()
    {
        foreach (var vm in _cardViewModels.Values)
            vm.ResumePolling();
        // Both fetches start before either is awaited, so the tabs load in parallel.
        // Auto-selection waits for both to land.
        var yours = LoadFirstPageAsync(Tab.Yours);
        var others = LoadFirstPageAsync(Tab.Others);
        await Task.WhenAll(yours, others);
        AutoSelectIfNeeded();
    }

    /// Pauses polling on every card while the tab is hidden.
    public void OnDisappear()
    {
        foreach (var vm in _cardViewModels.Values)
            vm.PausePolling();
    }

    /// Tab selector entry point. Idempotent for the already-active tab. Does not
    /// refetch.
    public void SetTab(Tab tab)
    {
        if (ActiveTab == tab) return;
        ActiveTab = tab;
        OnPropertyChanged(nameof(ActiveCards));
        OnPropertyChanged(nameof(ActiveListState));
    }

    partial void OnYourIdsChanged(LoadState<JobIdList> value)
    {
        OnPropertyChanged(nameof(YourInFlightCount));
        if (ActiveTab == Tab.Yours) OnPropertyChanged(nameof(ActiveListState));
    }

    partial void OnOthersIdsChanged(LoadState<JobIdList> value)
    {
        OnPropertyChanged(nameof(OthersInFlightCount));
        if (ActiveTab == Tab.Others) OnPropertyChanged(nameof(ActiveListState));
    }

    public void Select(Guid? jobId)
    {
        if (SelectedJobId == jobId) return;
        // The old card is deselected before the new id is stored, so at most one card has
        // IsSelected set.
        if (SelectedJobId is { } previous && _cardViewModels.TryGetValue(previous, out var oldVm))
            oldVm.IsSelected = false;
        SelectedJobId = jobId;
        if (jobId is { } id)
            CardViewModel(id).IsSelected = true;
    }

    /// Returns the persistent card view model for a job, creating it on first use.
    /// Shared by both tabs.
    public JobCardViewModel CardViewModel(Guid jobId)
    {
        // One card per id is shared by both tabs. A card added to the dictionary is never removed
        // here, so it outlives the rows that listed it.
        if (_cardViewModels.TryGetValue(jobId, out var existing)) return existing;

        var vm = new JobCardViewModel(jobId)
        {
            LocalAgentId = _localAgentId,
            DeviceConnections = _deviceConnections,
        };
        vm.StatusChanged += ApplyStatusUpdate;
        // The mutation tasks are discarded. Both methods catch and log their own failures, so
        // nothing is left unobserved.
        vm.Cancel = () => _ = CancelAsync(jobId);
        vm.Retry = () => _ = RetryAsync(jobId);
        vm.ShowInIxdalor = () => RequestShowInIxdalor(jobId);
        // WindowHandle is read when the action fires, not when the card is created, so a handle
        // set after card creation is still used.
        vm.DownloadChecksum = () => _ = DownloadChecksumAsync(jobId, WindowHandle);
        _cardViewModels[jobId] = vm;
        return vm;
    }

    // MARK: - Fetching and pagination

    /// First-page load for one tab: fetch, reconcile its card collection in place,
    /// always reassign its list state — list state is never mutated in place.
    private async Task LoadFirstPageAsync(Tab tab)
    {
        // Refetch keeps the current page visible and disables load-more until the
        // first page lands; a first-ever load shows the full-area spinner.
        if (ListState(tab).Data is { } current)
            SetListState(tab, LoadState<JobIdList>.Refetching(current));
        // With no data yet the state stays as it is, Loading on a first load, until the fetch sets
        // Success or Failure.
        await FetchPageAsync(tab, cursor: null);
    }

    /// Triggered by the bottom sentinel entering view. Ignored while a page for
    /// the tab is already loading or when no next page exists.
    public void LoadMore(Tab tab)
    {
        if (_loadingTabs.Contains(tab)) return;
        var list = ListState(tab).Data ?? JobIdList.Empty;
        // Stops when the server reports no next page or returns no cursor. Fetching with a null
        // cursor would reload page one instead.
        if (!list.HasNextPage || list.EndCursor is null) return;
        _ = FetchPageAsync(tab, list.EndCursor);
    }

    /// Reconnect-completed subscription kick: refetch page one of both tabs.
    public async Task KickListRefreshAsync()
        => await Task.WhenAll(FetchPageAsync(Tab.Yours, null), FetchPageAsync(Tab.Others, null));

    private async Task FetchPageAsync(Tab tab, string? cursor)
    {
        // The tab stays marked as loading until the finally block runs, so LoadMore ignores the
        // sentinel during a fetch, including a first-page refetch. Both tabs can load at once
        // because the key is the tab.
        _loadingTabs.Add(tab);
        try
        {
            // The first page's token is the offset token, not the empty string.
            var pagination = new PaginationParams
            {
                Cursor = cursor ?? "offset:0",
                Limit = PageSize,
            };
            PageResult page;
            try
            {
                page = tab == Tab.Yours
                    ? await FetchMyJobIdsAsync(pagination)
                    : await FetchOthersJobIdsAsync(pagination);
            }
            catch (Exception ex)
            {
                IxdalorLog.Warn(LogCategory, $"{tab} job ids raised: {ex.Message}");
                // A failure keeps the previous data inside the failure state, so loaded rows stay
                // visible and LoadMore can still read the old cursor.
                SetListState(tab, LoadState<JobIdList>.Failure(ex.Message, ListState(tab).Data));
                return;
            }

            if (page.Error is { } error)
            {
                IxdalorLog.Warn(LogCategory, $"{tab} job ids failed: {error}");
                SetListState(tab, LoadState<JobIdList>.Failure(error, ListState(tab).Data));
                return;
            }

            JobIdList nextList;
            if (cursor is null)
            {
                nextList = new JobIdList
                {
                    Rows = page.Rows,
                    EndCursor = page.EndCursor,
                    HasNextPage = page.HasNextPage,
                };
            }
            else
            {
                // Append, de-duplicating by id — a job that moved tabs between fetches must not duplicate.
                var merged = new List<JobIdRow>(ListState(tab).Data?.Rows ?? []);
                var seen = new HashSet<Guid>(merged.Select(r => r.Id));
                foreach (var row in page.Rows)
                {
                    // HashSet.Add returns false for an id already present, so the first occurrence
                    // keeps its position and status.
                    if (seen.Add(row.Id)) merged.Add(row);
                }
                nextList = new JobIdList
                {
                    Rows = merged,
                    EndCursor = page.EndCursor,
                    HasNextPage = page.HasNextPage,
                };
            }

            SetListState(tab, LoadState<JobIdList>.Success(nextList));
            // Cards are reconciled only after the list state is set, so card membership follows
            // the stored rows. On failure the collection is left as it was.
            SyncCards(CardsFor(tab), nextList.Rows);
        }
        finally
        {
            _loadingTabs.Remove(tab);
        }
    }

    private static async Task<PageResult> FetchMyJobIdsAsync(PaginationParams pagination)
    {
        var result = await IxdalorGraphQL.Client.MyJobIds.ExecuteAsync(pagination);
        if (result.Errors is { Count: > 0 } errors)
            return PageResult.Failure(errors[0].Message);
        var jobs = result.Data?.Me.Jobs;
        if (jobs is null) return PageResult.Failure("No data returned");
        var rows = jobs.Edges.Select(e => new JobIdRow
        {
            Id = e.Id,
            Status = e.Status,
            InsertedAt = e.InsertedAt,
        }).ToList();
        return PageResult.Data(rows, jobs.PageInfo.EndCursor, jobs.PageInfo.HasNextPage);
    }

    private static async Task<PageResult> FetchOthersJobIdsAsync(PaginationParams pagination)
    {
        var result = await IxdalorGraphQL.Client.OthersJobIds.ExecuteAsync(pagination);
        if (result.Errors is { Count: > 0 } errors)
            return PageResult.Failure(errors[0].Message);
        var jobs = result.Data?.Me.OthersJobs;
        if (jobs is null) return PageResult.Failure("No data returned");
        var rows = jobs.Edges.Select(e => new JobIdRow
        {
            Id = e.Id,
            Status = e.Status,
            InsertedAt = e.InsertedAt,
        }).ToList();
        return PageResult.Data(rows, jobs.PageInfo.EndCursor, jobs.PageInfo.HasNextPage);
    }

    /// In-place reconcile of one tab's card collection to the new ids. The card
    /// view models are reused for ids that already have one.
    private void SyncCards(
        ObservableCollection<JobCardViewModel> collection,
        IReadOnlyList<JobIdRow> rows)
    {
        var desired = rows.Select(r => CardViewModel(r.Id)).ToList();
        var desiredIds = new HashSet<Guid>(rows.Select(r => r.Id));

        // Remove stale cards back to front so each RemoveAt leaves the indices still to be visited
        // unchanged. The later pass only inserts or moves, so every card still present belongs in
        // the new list.
        for (var idx = collection.Count - 1; idx >= 0; idx--)
        {
            if (!desiredIds.Contains(collection[idx].JobId))
                collection.RemoveAt(idx);
        }

        // Walk the desired order and fix one slot at a time, so the collection raises Move and
        // Insert rather than a reset. Bound views keep their containers and row state that way.
        // Example: collection [A,C,B] with desired [A,B,C] leaves index 0 alone, then moves B from
        // slot 2 to slot 1.
        for (var idx = 0; idx < desired.Count; idx++)
        {
            if (idx >= collection.Count)
            {
                collection.Add(desired[idx]);
            }
            else if (!ReferenceEquals(collection[idx], desired[idx]))
            {
                // Search only past idx, because slots before idx already hold their final cards. A
                // card not found there is new to this tab and gets inserted.
                var pos = -1;
                for (var j = idx + 1; j < collection.Count; j++)
                    if (ReferenceEquals(collection[j], desired[idx])) { pos = j; break; }
                if (pos >= 0) collection.Move(pos, idx);
                else collection.Insert(idx, desired[idx]);
            }
        }

        // Trims leftovers after the reorder. Removing stale ids first makes this loop a safeguard;
        // it keeps Count equal to desired.Count.
        while (collection.Count > desired.Count)
            collection.RemoveAt(collection.Count - 1);
    }

    /// Applies a status change to whichever tab lists the job. Updates only the
    /// row's status — selection and row expansion are untouched.
    private void ApplyStatusUpdate(Guid jobId, JobStatus status)
    {
        // The status is patched in Yours first, and Others is tried only when Yours does not list
        // the job. A job listed in both tabs gets only its Yours row patched.
        if (PatchListStatus(Tab.Yours, jobId, status)) return;
        PatchListStatus(Tab.Others, jobId, status);
    }

    /// Patches the row's status in the tab's loaded list. Returns whether the tab
    /// lists the job.
    private bool PatchListStatus(Tab tab, Guid jobId, JobStatus status)
    {
        if (ListState(tab).Data is not { } list) return false;
        var row = list.Rows.FirstOrDefault(r => r.Id == jobId);
        if (row is null) return false;
        // Repaints the header counter only on a real change, so repeated identical status pushes
        // cost nothing.
        if (row.Status != status)
        {
            // The row is mutated in place, so the list state object is not replaced and
            // ActiveListState does not re-raise. Only the in-flight counter is notified.
            row.Status = status;
            RaiseInFlightCounts(tab);
        }
        return true;
    }

    private void RaiseInFlightCounts(Tab tab)
        => OnPropertyChanged(tab == Tab.Yours ? nameof(YourInFlightCount) : nameof(OthersInFlightCount));

    // MARK: - Actions

    public async Task CancelAsync(Guid jobId)
    {
        // HashSet.Add fails for a job that already has an action running, so a double click or a
        // cancel during a retry does nothing until the first action finishes.
        if (!_actionInFlight.Add(jobId)) return;
        SetActionPending(jobId, true);
        try
        {
            var result = await IxdalorGraphQL.Client.CancelJob.ExecuteAsync(jobId);
            if (result.Errors is { Count: > 0 } errors)
                IxdalorLog.Warn(LogCategory, $"CancelJob failed for {jobId}: {errors[0].Message}");
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"CancelJob raised for {jobId}: {ex.Message}");
        }
        finally
        {
            // The guard and the pending flag clear in finally, so a failed or thrown mutation
            // never leaves the card stuck in its pending state.
            _actionInFlight.Remove(jobId);
            SetActionPending(jobId, false);
        }

        // The refetch happens after the guard is released and runs even when the mutation failed,
        // so the card shows the server's actual state.
        if (_cardViewModels.TryGetValue(jobId, out var cardVm))
            await cardVm.RefetchAsync();
        _inFlight.Kick();
    }

    public async Task RetryAsync(Guid jobId)
    {
        if (!_actionInFlight.Add(jobId)) return;
        SetActionPending(jobId, true);
        try
        {
            var result = await IxdalorGraphQL.Client.RetryJob.ExecuteAsync(jobId);
            if (result.Errors is { Count: > 0 } errors)
                IxdalorLog.Warn(LogCategory, $"RetryJob failed for {jobId}: {errors[0].Message}");
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"RetryJob raised for {jobId}: {ex.Message}");
        }
        finally
        {
            _actionInFlight.Remove(jobId);
            SetActionPending(jobId, false);
        }

        if (_cardViewModels.TryGetValue(jobId, out var cardVm))
            await cardVm.RefetchAsync();
        _inFlight.Kick();
    }

    private void SetActionPending(Guid jobId, bool pending)
    {
        if (_cardViewModels.TryGetValue(jobId, out var cardVm))
            cardVm.IsActionPending = pending;
    }

    // MARK: - Show in Ixdalor

    private void RequestShowInIxdalor(Guid jobId)
    {
        var item = BuildNavigationItem(jobId);
        if (item is not null)
        {
            ShowInIxdalorRequested?.Invoke(item);
            return;
        }
        IxdalorLog.Warn(LogCategory,
            $"Show in Ixdalor unavailable for job {jobId}: destination not loaded or missing agent/path.");
    }

    /// Builds the file-browser navigation target for a job's destination: the agent
    /// point plus its absolute path. Null when the job is unknown, the destination
    /// has not been loaded yet, or the destination has no agent/path.
    public SidebarItem? BuildNavigationItem(Guid jobId)
    {
        if (!_cardViewModels.TryGetValue(jobId, out var cardVm)) return null;
        if (cardVm.Summary.Data is not { } summary) return null;
        if (summary.DestinationFolderPath is not { } path) return null;
        if (summary.DestinationAgentId is not { } agentId) return null;

        // A destination on this machine uses the local file browser and drops the agent id. Any
        // other agent, or no known local agent, opens the remote browser.
        var isLocal = _localAgentId.HasValue && agentId == _localAgentId.Value;
        return new SidebarItem
        {
            Name = summary.DestinationName ?? path,
            Kind = isLocal ? SidebarItemKind.LocalFolder : SidebarItemKind.RemoteFolder,
            Glyph = "\uE8B7",
            Path = path,
            AgentId = isLocal ? null : agentId,
        };
    }

    // MARK: - Download checksum

    /// Builds the verification CSV client-side from the job's loaded entries and
    /// writes it through a FileSavePicker, with the native handle set before the
    /// picker is shown and suggestedFileName = "checksum_<jobId>". Never affects
    /// transfer state.
    public async Task DownloadChecksumAsync(Guid jobId, nint windowHandle)
    {
        if (!_cardViewModels.TryGetValue(jobId, out var cardVm))
            return;
        await cardVm.EnsureEntriesLoadedAsync();
        // Returns silently when the entries fail to load or are empty, so no picker opens for a
        // job with nothing to export.
        if (cardVm.Entries.Data is not { Count: > 0 } entries)
            return;

        var csv = new StringBuilder();
        // Every field is quoted. Newlines inside a field stay inside quotes, so each record is
        // still parsed as one row.
        csv.Append("sourcePath,destinationPath,xxhash64\n");
        foreach (var entry in entries)
        {
            csv.Append(CsvEscape(entry.Source));
            csv.Append(',');
            csv.Append(CsvEscape(entry.Destination ?? string.Empty));
            csv.Append(',');
            csv.Append(CsvEscape(entry.Hash ?? string.Empty));
            csv.Append('\n');
        }

        try
        {
            var picker = new FileSavePicker
            {
                SuggestedStartLocation = PickerLocationId.DocumentsLibrary,
                SuggestedFileName = $"checksum_{jobId}",
            };
            picker.FileTypeChoices.Add("CSV", new List<string> { ".csv" });
            // The picker needs the parent window handle before it is shown. With a zero handle it
            // cannot render.
            InitializeWithWindow.Initialize(picker, windowHandle);
            var file = await picker.PickSaveFileAsync();
            // A null file means the user cancelled the picker. Nothing is written and nothing is
            // logged.
            if (file is null) return;
            await FileIO.WriteTextAsync(file, csv.ToString());
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Checksum download failed for {jobId}: {ex.Message}");
        }
    }

    private static string CsvEscape(string field)
        => "\"" + field.Replace("\"", "\"\"") + "\"";

    // MARK: - Selection

    private void AutoSelectIfNeeded()
    {
        if (SelectedJobId.HasValue) return;
        var list = ActiveTab == Tab.Yours ? YourIds.Data : OthersIds.Data;
        var rows = list?.Rows ?? [];
        // A pending or running job is preferred; otherwise the newest row in server order is
        // chosen. Only the active tab is considered, and an empty tab selects nothing.
        if (rows.FirstOrDefault(IsInFlight) is { } active)
        {
            Select(active.Id);
            return;
        }
        if (rows.Count > 0) Select(rows[0].Id);
    }

    // MARK: - Shape

    private LoadState<JobIdList> ListState(Tab tab)
        => tab == Tab.Yours ? YourIds : OthersIds;

    private void SetListState(Tab tab, LoadState<JobIdList> state)
    {
        if (tab == Tab.Yours) YourIds = state;
        else OthersIds = state;
    }

    private ObservableCollection<JobCardViewModel> CardsFor(Tab tab)
        => tab == Tab.Yours ? YourCards : OthersCards;

    private static int CountInFlight(LoadState<JobIdList> state)
        => state.Data?.Rows.Count(IsInFlight) ?? 0;

    /// Client-side in-flight check: PENDING or RUNNING.
    private static bool IsInFlight(JobIdRow row)
        => row.Status is JobStatus.Pending or JobStatus.Running;

    /// The page shape every fetch path resolves to before reaching LoadState:
    /// mapped rows, pagination echo, or an error for the LoadState failure path.
    private readonly struct PageResult
    {
        public List<JobIdRow> Rows { get; private init; }
        public string? EndCursor { get; private init; }
        public bool HasNextPage { get; private init; }
        public string? Error { get; private init; }

        public static PageResult Data(List<JobIdRow> rows, string? endCursor, bool hasNextPage)
            => new() { Rows = rows, EndCursor = endCursor, HasNextPage = hasNextPage };

        public static PageResult Failure(string error)
            => new() { Rows = [], Error = error };
    }
}
