/*
 * Holds the list of the user's shared links and keeps it filtered, searched and sorted for
 * display. LoadAsync fetches every link through the GraphQL client and maps each one to an
 * UploadLinkRow, dropping links of unknown type. The mapped rows replace the full list and the
 * State value. RebuildVisible then derives FilteredRows from that list, the type filter, the
 * search text and the active sort column, and clears a selection that no longer fits. Detail view
 * models are cached per link id, and their Changed events trigger a reload, as do expire and
 * delete.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.GraphQL;
using Ixdalor.Services;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// View model for the Upload Links Current Links screen.
/// </summary>
[WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Data.INotifyPropertyChanged")]
public sealed partial class UploadLinksListViewModel : ObservableObject
{
    private const string LogCategory = "UploadLinksListViewModel";

    /// <summary>
    /// Re-entrancy guard: a LoadAsync call made while another is running returns at once without
    /// fetching or queueing a second load.
    /// </summary>
    private bool _loading;
    private readonly SubscriptionManager _subscription;
    /// <summary>
    /// Receives the activity read computed during a successful fetch; it is not called on failure
    /// or when the fetch yields no activity.
    /// </summary>
    private readonly Action<LinkActivityRead>? _onActivityLoaded;
    /// <summary>
    /// One detail view model per link id, created on first request and dropped only by DeleteAsync.
    /// </summary>
    private readonly Dictionary<Guid, UploadLinkDetailViewModel> _detailViewModels = new();
    private readonly Dictionary<Guid, LinkDetailViewModel> _linkDetailViewModels = new();

    public enum SortColumn
    {
        Name,
        FilesUploaded,
        LastActivity,
        Link,
        Folder,
        CreatedBy,
        Computer,
        DateCreated,
        ExpirationDate
    }

    public enum SortOrder
    {
        Ascending,
        Descending
    }

    /// <summary>
    /// The constructor switches the initial sort to LastActivity, overriding the DateCreated
    /// initializer, while the Descending order default stays. It reads entitlement once so the
    /// properties are correct before any subscription change fires.
    /// </summary>
    public UploadLinksListViewModel(SubscriptionManager subscription, Action<LinkActivityRead>? onActivityLoaded = null)
    {
        _subscription = subscription;
        _onActivityLoaded = onActivityLoaded;
        ActiveSortColumn = SortColumn.LastActivity;
        _subscription.PropertyChanged += OnSubscriptionChanged;
        UpdateEntitlement();
    }

    /// <summary>Stops observing subscription changes.</summary>
    public void Detach() => _subscription.PropertyChanged -= OnSubscriptionChanged;

    /// <summary>
    /// The property name in e is ignored, so any subscription property change re-reads both
    /// entitlement values.
    /// </summary>
    private void OnSubscriptionChanged(object? sender, PropertyChangedEventArgs e) => UpdateEntitlement();

    private void UpdateEntitlement()
    {
        HasEntitlement = _subscription.HasEntitlement(FeatureEntitlement.UploadLinks);
        EntitlementKnown = _subscription.HasLoadedOnce;
    }

    [ObservableProperty]
    public partial LoadState<IReadOnlyList<UploadLinkRow>> State { get; private set; } =
        LoadState<IReadOnlyList<UploadLinkRow>>.Loading();

    [ObservableProperty]
    public partial bool HasEntitlement { get; private set; } = true;

    [ObservableProperty]
    public partial bool EntitlementKnown { get; private set; }

    [ObservableProperty]
    public partial string SearchText { get; set; } = string.Empty;

    [ObservableProperty]
    public partial LinkFilter Filter { get; set; }

    /// <summary>
    /// A plain property, so RebuildVisible raises its change notification by hand.
    /// </summary>
    public IReadOnlyList<UploadLinkRow> FilteredRows { get; private set; } = Array.Empty<UploadLinkRow>();

    /// <summary>
    /// Counts come from the full row list, not FilteredRows, so search text and the active filter
    /// do not change them. LoadAsync notifies this property after each successful fetch.
    /// </summary>
    public IReadOnlyDictionary<LinkFilter, int> FilterCounts =>
        LinkFilters.Counts(_allRows.Select(r => r.LinkType));

    [ObservableProperty]
    public partial Guid? SelectedLinkId { get; private set; }

    [ObservableProperty]
    public partial SortColumn ActiveSortColumn { get; private set; } = SortColumn.DateCreated;

    [ObservableProperty]
    public partial SortOrder ActiveSortOrder { get; private set; } = SortOrder.Descending;

    /// <summary>
    /// True when any link was loaded, even if the filter and search hide every row.
    /// </summary>
    public bool HasRows => _allRows.Count > 0;
    public bool HasSearchText => !string.IsNullOrWhiteSpace(SearchText);

    private IReadOnlyList<UploadLinkRow> _allRows = Array.Empty<UploadLinkRow>();

    /// <summary>
    /// Either change recomputes FilteredRows and may clear the selection.
    /// </summary>
    partial void OnSearchTextChanged(string value) => RebuildVisible();
    partial void OnFilterChanged(LinkFilter value) => RebuildVisible();

    public async Task OnAppearAsync() => await LoadAsync();
    public void OnDisappear() { }

    public async Task LoadAsync()
    {
        // The flag is set before the first await, so calls on the same thread cannot both pass
        // this check.
        if (_loading) return;
        _loading = true;

        // On a reload, the existing rows stay available through the Refetching state. On the first
        // load, State remains Loading.
        var existing = State.Data;
        if (existing is not null)
        {
            State = LoadState<IReadOnlyList<UploadLinkRow>>.Refetching(existing);
        }

        try
        {
            var (rows, error, activity) = await FetchAsync();
            if (rows is null)
            {
                // A null rows value without an error means the response had no Me; both failure
                // paths keep the previous data in State.
                State = LoadState<IReadOnlyList<UploadLinkRow>>.Failure(error ?? "No data returned", State.Data);
                return;
            }
            // _allRows must be replaced before FilterCounts, HasRows and RebuildVisible run,
            // because all three read it.
            _allRows = rows;
            State = LoadState<IReadOnlyList<UploadLinkRow>>.Success(rows);
            OnPropertyChanged(nameof(FilterCounts));
            OnPropertyChanged(nameof(HasRows));
            RebuildVisible();
            if (activity is not null) _onActivityLoaded?.Invoke(activity);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"UploadLinks raised: {ex.Message}", nameof(LoadAsync));
            State = LoadState<IReadOnlyList<UploadLinkRow>>.Failure(ex.Message, State.Data);
        }
        finally
        {
            _loading = false;
        }
    }

    /// <summary>
    /// Only the first GraphQL error is reported. The activity read is computed from the same link
    /// list used for the rows.
    /// </summary>
    private static async Task<(List<UploadLinkRow>? Rows, string? Error, LinkActivityRead? Activity)> FetchAsync()
    {
        var response = await IxdalorGraphQL.Client.Links.ExecuteAsync();
        var errors = response.Errors;
        if (errors is not null && errors.Count > 0)
        {
            IxdalorLog.Warn(LogCategory, $"Links failed: {errors[0].Message}", nameof(FetchAsync));
            return (null, errors[0].Message, null);
        }
        var me = response.Data?.Me;
        if (me is null) return (null, null, null);

        // MapRow returns null for unknown link types, and OfType removes those nulls.
        var rows = me.Links.Select(MapRow).OfType<UploadLinkRow>().ToList();
        return (rows, null, UnseenLinkActivityStore.ReadOf(me.Id, me.Links));
    }

    /// <summary>
    /// Builds a row and its activity summary from one GraphQL link. FileCount is the uploaded-files
    /// tally, and a blank name becomes "Untitled link".
    /// </summary>
    private static UploadLinkRow? MapRow(ILinks_Me_Links link)
    {
        var linkType = link.LinkType switch
        {
            GraphQL.LinkType.Upload => LinkType.Upload,
            GraphQL.LinkType.Download => LinkType.Download,
            GraphQL.LinkType.Review => LinkType.Review,
            _ => (LinkType?)null
        };
        if (linkType is not { } type)
        {
            IxdalorLog.Info(LogCategory, $"Skipping link {link.Id} of an unknown type.", nameof(MapRow));
            return null;
        }

        var detail = link.ActivityDetail;
        var activity = new LinkActivity
        {
            Opens = detail.Opens,
            Comments = detail.Comments,
            Downloads = new LinkActivity.Tally(detail.Downloads, detail.DownloadedBytes),
            Uploads = new LinkActivity.Tally(detail.UploadedFiles, detail.UploadedBytes),
            People = detail.Visitors.Count,
            LastActivityAt = detail.Latest?.HappenedAt
        };

        return new UploadLinkRow
        {
            Id = link.Id,
            Name = string.IsNullOrWhiteSpace(link.Name) ? "Untitled link" : link.Name,
            Url = link.Url,
            FolderName = link.Destination.DisplayName,
            ComputerName = link.Agent.DisplayName,
            ComputerOnline = link.Agent.Online,
            CreatorEmail = link.CreatorProfile.PrimaryEmail,
            CreatorAvatarUrl = link.CreatorProfile.ProfilePictureUrl,
            FileCount = activity.Uploads.Count,
            InsertedAt = link.InsertedAt,
            ExpiresAt = link.ExpiresAt,
            PasswordRequired = link.PasswordRequired,
            LinkType = type,
            Activity = activity,
            Switches = new LinkSwitches
            {
                AllowComments = link.AllowComments,
                AllowDownloads = link.AllowDownloads,
                AllowUploads = link.AllowUploads,
                RequireFolderName = link.RequireFolderName,
                KeepFolderStructure = link.KeepFolderStructure
            }
        };
    }

    /// <summary>
    /// The type filter is applied first and the search second. Search matches name, folder,
    /// computer or creator email, case-insensitively, on the trimmed text. Whitespace-only text
    /// searches nothing.
    /// </summary>
    private void RebuildVisible()
    {
        var query = SearchText?.Trim() ?? string.Empty;
        var filtered = _allRows.Where(r => LinkFilters.Includes(Filter, r.LinkType));
        if (query.Length > 0)
        {
            filtered = filtered.Where(r =>
                Contains(r.Name, query) ||
                Contains(r.FolderName, query) ||
                Contains(r.ComputerName, query) ||
                Contains(r.CreatorEmail, query));
        }
        FilteredRows = Sort(filtered).ToList();
        OnPropertyChanged(nameof(FilteredRows));
        // The selection is cleared only when its row is gone or excluded by the type filter. A row
        // hidden by search alone stays selected.
        if (SelectedLinkId is { } id && !_allRows.Any(r => r.Id == id && LinkFilters.Includes(Filter, r.LinkType)))
        {
            SelectedLinkId = null;
        }
    }

    private static bool Contains(string haystack, string needle) =>
        haystack.Contains(needle, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Clicking the active column flips the order. A new column starts descending for the three
    /// date columns and ascending otherwise. For example, from LastActivity, clicking Name gives
    /// Name ascending, and clicking Name again gives Name descending.
    /// </summary>
    public void ToggleSort(SortColumn column)
    {
        if (ActiveSortColumn == column)
        {
            ActiveSortOrder = ActiveSortOrder == SortOrder.Ascending
                ? SortOrder.Descending
                : SortOrder.Ascending;
        }
        else
        {
            ActiveSortColumn = column;
            ActiveSortOrder = column switch
            {
                SortColumn.LastActivity or SortColumn.DateCreated or SortColumn.ExpirationDate
                    => SortOrder.Descending,
                _ => SortOrder.Ascending
            };
        }
        RebuildVisible();
    }

    private IEnumerable<UploadLinkRow> Sort(IEnumerable<UploadLinkRow> rows)
    {
        var ascending = ActiveSortOrder == SortOrder.Ascending;
        var maxDate = DateTimeOffset.MaxValue;
        var minDate = DateTimeOffset.MinValue;

        // Rows with no creation date count as the earliest date, so they come first ascending and
        // last descending. Rows with no expiry sort last in both directions: MaxValue puts them at
        // the end ascending, and MinValue puts them at the end descending.
        return ActiveSortColumn switch
        {
            SortColumn.Name => Order(rows, r => r.Name, ascending),
            SortColumn.FilesUploaded => Order(rows, r => r.FileCount, ascending),
            SortColumn.LastActivity => rows.OrderBy(r => r, LastActivityOrder(ascending)),
            SortColumn.Link => Order(rows, r => r.Url, ascending),
            SortColumn.Folder => Order(rows, r => r.FolderName, ascending),
            SortColumn.CreatedBy => Order(rows, r => r.CreatorEmail, ascending),
            SortColumn.Computer => Order(rows, r => r.ComputerName, ascending),
            SortColumn.DateCreated => Order(rows, r => r.InsertedAt ?? minDate, ascending),
            SortColumn.ExpirationDate => ascending
                ? rows.OrderBy(r => r.ExpiresAt ?? maxDate)
                : rows.OrderByDescending(r => r.ExpiresAt ?? minDate),
            _ => rows
        };
    }

    /// <summary>
    /// Orders rows by their most recent activity; ties fall back to the creation date,
    /// newest first, and then to the link id.
    /// </summary>
    private static Comparer<UploadLinkRow> LastActivityOrder(bool ascending)
    {
        // SortsBefore decides by last activity in the requested direction. A null result means it
        // cannot order the pair, and the comparer falls through to the tie-breaks.
        return Comparer<UploadLinkRow>.Create((a, b) =>
        {
            var byActivity = LinkActivity.SortsBefore(
                a.Activity.LastActivityAt, b.Activity.LastActivityAt, ascending);
            if (byActivity is not null) return byActivity.Value ? -1 : 1;

            // This tie-break ignores the ascending flag: b is compared to a, so the newer creation
            // date always sorts first. Rows with no date count as MinValue. Equal dates fall back
            // to Id ascending, which makes the order deterministic.
            var byInserted = (b.InsertedAt ?? DateTimeOffset.MinValue).CompareTo(a.InsertedAt ?? DateTimeOffset.MinValue);
            return byInserted != 0 ? byInserted : a.Id.CompareTo(b.Id);
        });
    }

    /// <summary>
    /// Shared helper for the single-key columns; it uses the key type's default comparer.
    /// </summary>
    private static IEnumerable<UploadLinkRow> Order<TKey>(
        IEnumerable<UploadLinkRow> rows,
        Func<UploadLinkRow, TKey> key,
        bool ascending) =>
        ascending ? rows.OrderBy(key) : rows.OrderByDescending(key);

    /// <summary>
    /// Skips the assignment when the value is unchanged, so no redundant change notification is
    /// raised.
    /// </summary>
    public void Select(Guid? id) { if (SelectedLinkId != id) SelectedLinkId = id; }

    /// <summary>
    /// Searches all loaded rows, including those hidden by the filter or search.
    /// </summary>
    public UploadLinkRow? Row(Guid id) => _allRows.FirstOrDefault(r => r.Id == id);

    /// <summary>
    /// Later calls for the same id return the first instance, built from the row passed at that
    /// time, even if a newer row is passed.
    /// </summary>
    public UploadLinkDetailViewModel? DetailViewModel(UploadLinkRow row)
    {
        if (_detailViewModels.TryGetValue(row.Id, out var existing)) return existing;
        var vm = new UploadLinkDetailViewModel(row);
        // Any change made in the detail view starts a reload without awaiting it. It is skipped if
        // a load is already running.
        vm.Changed += () => _ = LoadAsync();
        _detailViewModels[row.Id] = vm;
        return vm;
    }

    /// <summary>
    /// Same caching and reload behaviour as DetailViewModel, kept in a separate dictionary.
    /// </summary>
    public LinkDetailViewModel? LinkDetail(UploadLinkRow row)
    {
        if (_linkDetailViewModels.TryGetValue(row.Id, out var existing)) return existing;
        var vm = new LinkDetailViewModel(row);
        vm.Changed += () => _ = LoadAsync();
        _linkDetailViewModels[row.Id] = vm;
        return vm;
    }

    public bool CopyUrl(UploadLinkRow row) => UploadLinkSharing.TryCopyUrl(row.Url);

    /// <summary>
    /// Returns false when the server reports errors or the call throws. The list is reloaded in
    /// every case.
    /// </summary>
    public async Task<bool> ExpireAsync(UploadLinkRow row)
    {
        var ok = true;
        try
        {
            var response = await IxdalorGraphQL.Client.ExpireLink.ExecuteAsync(row.Id);
            var errors = response.Errors;
            if (errors is not null && errors.Count > 0)
            {
                IxdalorLog.Warn(LogCategory, $"Expire link failed for {row.Id}: {errors[0].Message}", nameof(ExpireAsync));
                ok = false;
            }
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Expire link raised for {row.Id}: {ex.Message}", nameof(ExpireAsync));
            ok = false;
        }
        await LoadAsync();
        return ok;
    }

    /// <summary>
    /// Whatever the server result, the selection and both cached detail view models for the link
    /// are dropped before reloading. A failed delete therefore still resets its detail state.
    /// </summary>
    public async Task<bool> DeleteAsync(UploadLinkRow row)
    {
        var ok = true;
        try
        {
            var response = await IxdalorGraphQL.Client.DeleteLink.ExecuteAsync(row.Id);
            var errors = response.Errors;
            if (errors is not null && errors.Count > 0)
            {
                IxdalorLog.Warn(LogCategory, $"Delete link failed for {row.Id}: {errors[0].Message}", nameof(DeleteAsync));
                ok = false;
            }
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Delete link raised for {row.Id}: {ex.Message}", nameof(DeleteAsync));
            ok = false;
        }

        if (SelectedLinkId == row.Id) SelectedLinkId = null;
        _detailViewModels.Remove(row.Id);
        _linkDetailViewModels.Remove(row.Id);
        // If a load is already in progress, this call returns immediately and the list reflects
        // that earlier fetch.
        await LoadAsync();
        return ok;
    }
}
