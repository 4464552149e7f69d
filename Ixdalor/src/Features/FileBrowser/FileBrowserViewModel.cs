using System.Collections.Immutable;
using System.Runtime.InteropServices;
using CommunityToolkit.Mvvm.ComponentModel;
using Entity.Agent.V1;
using Google.Protobuf.Collections;
using ProxyListing.V1;
using Ixdalor.Core;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Features.UploadLinks;
using Ixdalor.GraphQL;
using Ixdalor.Services;
using EntryType = Ixdalor.Core.Models.EntryType;

namespace Ixdalor.Features.FileBrowser;

public sealed partial class FileBrowserViewModel : ObservableObject
{
    private const string LogCategory = "FileBrowserViewModel";

    private static readonly ZoomConfig Zoom = ZoomConfig.List;

    private static readonly Folding NothingToFold = (_, _) => Task.FromResult(new Folded(null, true));

    private readonly Stack<NavEntry> _back = new();
    private readonly Stack<NavEntry> _forward = new();
    private int _loadToken;
    private string _searchFilter = string.Empty;
    private FolderPermissions _currentRole = FolderPermissions.Full;
    private Guid? _localAgentId;
    private Ixdalor.Services.HelperClient? _helper;
    private bool _currentIsLocal;
    private Guid? _currentRemoteAgentId;
    private bool _currentIsInvented;
    private SubscriptionManager? _subscription;
    private NavEntry? _current;
    public bool CanEditCurrentFolder => !_currentIsInvented && _currentRole.CanEdit;

    /// <summary>Whether the current folder's role grants editing, invented or not.</summary>
    public bool RoleCanEdit => _currentRole.CanEdit;

    /// Whether a Reveal can be attached to this drag: editing is granted here, none of the
    /// dragged entries are a pending proxy, and none sit on an agent connect has turned off.
    /// Otherwise Reveal is left off entirely.
    public bool OffersReveal(
        IReadOnlyList<FolderEntry> targets,
        Ixdalor.Services.IxdalorConnectGate? connect)
    {
        if (!RoleCanEdit)
        {
            return false;
        }
        if (targets.Any(entry => entry.IsPendingProxy))
        {
            return false;
        }

        return !targets.Any(entry => TurnedOffRemoteWrite(entry, connect));
    }

    /// An entry on another agent whose access connect reports as turned off.
    private bool TurnedOffRemoteWrite(FolderEntry entry, Ixdalor.Services.IxdalorConnectGate? connect)
    {
        // Entries with no agent, or on this computer, are never blocked by connect; a missing gate
        // blocks nothing either.
        if (entry.AgentId is not { } agentId || agentId == _localAgentId)
        {
            return false;
        }

        if (connect is null)
        {
            return false;
        }

        // A null block reason becomes the enum's default, which is treated as not turned off.
        var block = connect.BlockFor(agentId).GetValueOrDefault();

        return block == Ixdalor.Services.IxdalorConnectGate.BlockReason.TurnedOff;
    }

    public bool CurrentIsLocal => _currentIsLocal;

    public bool CanManageInvitesCurrentFolder => !_currentIsInvented && _currentRole.CanManageInvites;

    public Ixdalor.Features.Invites.InviteTarget? CurrentInviteTarget
    {
        get
        {
            if (CurrentPath is not { } path || CurrentName is not { } name)
            {
                return null;
            }

            // An invite needs the owning agent; a local folder before the local id is known, or a
            // remote one with no agent, yields no target.
            var ownerId = _currentIsLocal ? _localAgentId : _currentRemoteAgentId;

            return ownerId is not { } owner
                ? null
                : new Ixdalor.Features.Invites.InviteTarget(owner, path, name, CurrentSri);
        }
    }

    /// <summary>The current folder's role as shown to the user.</summary>
    public string CurrentRoleLabel => _currentRole switch
    {
        { CanEdit: true } => "Edit Access",
        { CanDownload: true } => "Download Only",
        _ => "View Only",
    };

    /// <summary>The drag permission the current folder's role grants.</summary>
    public DragPermission CurrentDragPermission => _currentRole.Drag;

    /// <summary>Whether the signed-in account's subscription entitles share links. This
    /// gates the <i>creation</i> affordances – the toolbar action and the per-row menu
    /// item are disabled while it is false. <i>Managing</i> existing links (the sidebar
    /// Links section) is deliberately not gated: a user whose subscription changed still
    /// needs to be able to see and revoke their links.
    /// True by default — the affordance stays available until the account state reports otherwise.
    /// Driven from <see cref="SubscriptionManager"/> via <see cref="SetSubscription"/>, so no
    /// navigation is needed for a change to take effect.</summary>
    [ObservableProperty]
    public partial bool UploadLinkEntitled { get; private set; } = true;

    /// Transfer (drop-to-agent) is one of the cross-agent file-movement entitlement
    /// family. Initial value stays true so the affordance isn't washed out before
    /// the first account-state push lands.
    [ObservableProperty]
    public partial bool TransferEntitled { get; private set; } = true;

    public void SetSubscription(SubscriptionManager subscription)
    {
        // Setting the same manager again only refreshes the flags; resubscribing would attach the
        // handler twice and fire each change twice.
        if (ReferenceEquals(_subscription, subscription))
        {
            UpdateEntitlements();
            return;
        }
        if (_subscription is not null)
        {
            _subscription.PropertyChanged -= OnSubscriptionChanged;
        }
        _subscription = subscription;
        _subscription.PropertyChanged += OnSubscriptionChanged;
        UpdateEntitlements();
    }

    private void OnSubscriptionChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        UpdateEntitlements();
    }

    private void UpdateEntitlements()
    {
        // With no subscription manager both entitlements read as granted, which matches their true
        // defaults.
        UploadLinkEntitled = _subscription?.HasEntitlement(FeatureEntitlement.UploadLinks) ?? true;
        TransferEntitled   = _subscription?.HasEntitlement(FeatureEntitlement.FileTransfer)    ?? true;
    }

    /// <summary>Detaches the subscription listener. Called when VM lifecycle ends.</summary>
    public void Detach()
    {
        if (_subscription is not null)
        {
            _subscription.PropertyChanged -= OnSubscriptionChanged;
            _subscription = null;
        }
    }


    /// <summary>The daemon's agent id, once the host has resolved it. Non-null means local
    /// entries can be addressed by SRI.</summary>
    public Guid? LocalAgentId => _localAgentId;

    public void SetHelperClient(Ixdalor.Services.HelperClient helper)
    {
        _helper = helper;
    }

    /// <summary>
    /// Records the daemon's agent id. If a local folder is already showing, re-lists it once:
    /// a listing made before resolution carries no SRIs and no proxies, and would otherwise
    /// stand until the user navigates.
    /// </summary>
    public void SetLocalAgentId(Guid? agentId)
    {
        var wasUnknown = _localAgentId is null;
        _localAgentId = agentId;

        // Re-lists only on the first transition from unknown to known, and only when a local
        // folder is showing, since listings made before that carry no SRIs or proxies.
        if (wasUnknown && agentId is not null && _currentIsLocal
            && CurrentPath is { } path)
        {
            _ = LoadLocalAsync(path);
        }
    }

    [ObservableProperty]
    public partial bool CanGoBack { get; private set; }

    [ObservableProperty]
    public partial bool CanGoForward { get; private set; }

    public string? CurrentName => _current?.Name;

    public Task NavigateToLocalAsync(string name, string path)
        => NavigateToAsync(new NavEntry(name, path, IsLocal: true, AgentId: null));

    public Task NavigateToRemoteAsync(string name, Guid agentId, string path)
    {
        // Agent name and shared root carry over only when staying on the same remote agent; a
        // different agent starts without them.
        var sameAgent = _current is { IsLocal: false, AgentId: { } a } && a == agentId;

        return NavigateToAsync(new NavEntry(
            name,
            path,
            IsLocal: false,
            AgentId: agentId,
            AgentName: sameAgent ? _current!.Value.AgentName : null,
            SharedRootName: sameAgent ? _current!.Value.SharedRootName : null,
            SharedRoot: sameAgent ? _current!.Value.SharedRoot : null));
    }

    private Task NavigateToAsync(NavEntry entry)
    {
        // Re-navigating to the folder we're already showing shouldn't grow the back stack,
        // but it must still load.
        if (_current == entry)
        {
            return LoadEntryAsync(entry);
        }

        if (_current is { } current)
        {
            _back.Push(current);
        }
        _forward.Clear();
        _current = entry;
        UpdateNavFlags();
        return LoadEntryAsync(entry);
    }

    /// <summary>
    /// Starts a fresh back history at a local folder, without recording where we came from.
    /// Used by the dashboard's file cards: a card is a starting point, so going back should
    /// return to the dashboard rather than to whichever folder the explorer happened to show.
    /// </summary>
    public Task ResetToLocalAsync(string name, string path)
        => ResetToAsync(new NavEntry(name, path, IsLocal: true, AgentId: null));

    /// <summary>Starts a fresh back history at a remote folder, without recording where
    /// we came from, so going back returns to the dashboard rather than to whatever folder
    /// the explorer happened to show.</summary>
    public Task ResetToRemoteAsync(
        string name,
        Guid agentId,
        string path,
        string? agentName = null,
        string? sharedRootName = null,
        string? sharedRootPath = null)
        => ResetToAsync(new NavEntry(
            name,
            path,
            IsLocal: false,
            AgentId: agentId,
            agentName,
            sharedRootName,
            sharedRootPath));

    public string? CurrentAgentName => _current?.AgentName;

    public string? CurrentSharedRootName => _current?.SharedRootName;

    public string? CurrentSharedRoot => _current?.SharedRoot;

    /// <summary>Where an entry lives on this computer's own filing system.
    /// Delegates to <see cref="ComputerResolver"/> with the current agent, shared root and
    /// mount root.</summary>
    public string ResolveMountedPath(FolderEntry entry, string? mountRoot)
        => ComputerResolver.FilePath(
            entry,
            CurrentAgentName,
            CurrentSharedRootName,
            CurrentSharedRoot,
            mountRoot,
            _localAgentId);

    private Task ResetToAsync(NavEntry entry)
    {
        // Unlike Go Back/Forward, starting a fresh history is a deliberate "show this folder"
        // action, so it always loads – even when it's the folder we're already on.
        _back.Clear();
        // History is cleared even when this is the current folder, so the new entry becomes the
        // only place to go back from.
        _forward.Clear();
        _current = entry;
        UpdateNavFlags();
        return LoadEntryAsync(entry);
    }

    /// <summary>
    /// Clears the current listing and navigation state without starting a load. Used when the
    /// mount root changes: a listing presented under the old root (and saved back-history keyed
    /// to it) is stale and mustn't survive into the new one.
    /// </summary>
    public void Reset()
    {
        // Bumping the token makes any listing still in flight find itself superseded, so it can't
        // publish rows into the cleared state.
        _loadToken++;
        _back.Clear();
        _forward.Clear();
        _current = null;
        _currentIsLocal = false;
        _currentRemoteAgentId = null;
        _searchFilter = string.Empty;
        CurrentPath = null;
        OptimizedMediaUnknown = false;
        CurrentProxies = FolderProxies.None;
        _proxiesPath = null;
        UpdateNavFlags();
        State = LoadState<IReadOnlyList<FolderEntry>>.Success(Array.Empty<FolderEntry>());
    }

    public async Task<bool> GoBackAsync()
    {
        if (_back.Count == 0)
        {
            return false;
        }
        // The folder being left moves onto the opposite stack before popping, so Back followed by
        // Forward returns to the same place.
        if (_current is { } forward)
        {
            _forward.Push(forward);
        }
        _current = _back.Pop();
        UpdateNavFlags();
        await LoadEntryAsync(_current.Value).ConfigureAwait(true);
        return true;
    }

    public async Task<bool> GoForwardAsync()
    {
        if (_forward.Count == 0)
        {
            return false;
        }
        if (_current is { } back)
        {
            _back.Push(back);
        }
        _current = _forward.Pop();
        UpdateNavFlags();
        await LoadEntryAsync(_current.Value).ConfigureAwait(true);
        return true;
    }

    private Task LoadEntryAsync(NavEntry e) =>
        e.IsLocal ? LoadLocalAsync(e.Path) : LoadRemoteAsync(e.AgentId!.Value, e.Path);

    private void UpdateNavFlags()
    {
        CanGoBack = _back.Count > 0;
        CanGoForward = _forward.Count > 0;
    }

    [ObservableProperty]
    public partial string? CurrentPath { get; private set; }

    [ObservableProperty]
    public partial LoadState<IReadOnlyList<FolderEntry>> State { get; private set; }
        = LoadState<IReadOnlyList<FolderEntry>>.Success(Array.Empty<FolderEntry>());

    [ObservableProperty]
    public partial FolderSortDescriptor Sort { get; private set; } = FolderSortDescriptor.Default;

    [ObservableProperty]
    public partial int ZoomStep { get; private set; } = ClampZoomStep(UserPreferences.ZoomStep);

    partial void OnZoomStepChanged(int value)
    {
        UserPreferences.ZoomStep = value;
    }

    /// <summary>
    /// A stored preference outside the range the zoom config supports is clamped into
    /// 0..StepCount-1 on load.
    /// </summary>
    private static int ClampZoomStep(int step) => Math.Clamp(step, 0, Zoom.StepCount - 1);

    public double ZoomRowHeight => Zoom.RowHeight(ZoomStep);

    public double ZoomIconSize => Zoom.IconSize(ZoomStep);

    public uint ZoomThumbnailWidth => (uint)Zoom.ThumbnailWidth(ZoomStep);

    public double ZoomGridItemWidth => Zoom.GridItemWidth(ZoomStep);

    public double ZoomGridSpacing => Zoom.GridSpacing(ZoomStep);

    public void ZoomIn()
    {
        ZoomStep = Math.Min(ZoomStep + 1, Zoom.StepCount - 1);
    }

    public void ZoomOut()
    {
        ZoomStep = Math.Max(ZoomStep - 1, 0);
    }

    public void ZoomReset()
    {
        ZoomStep = 0;
    }

    /// <summary>
    /// Sorts by <paramref name="field"/>, flipping the order when it is already the sort field.
    /// A local listing without proxies is re-sorted in place; anything else is re-listed.
    /// </summary>
    public void ToggleSort(SortField field)
    {
        Sort = Sort.Field != field
            ? new FolderSortDescriptor(field, FolderSortDescriptor.DefaultOrder(field))
            : Sort with
            {
                Order = Sort.Order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending,
            };

        // Remote listings are sorted by the server across pages, and merged proxy rows sit where
        // the presenter placed them, so either case needs a fresh fetch; only a plain local
        // listing can be sorted in memory.
        if (!_currentIsLocal || State.Data?.Any(entry => entry.ProxyRole is not null) == true)
        {
            _ = RefreshAsync(clearView: false);
            return;
        }

        if (State.Data is { } data)
        {
            var sorted = data.ToList();
            SortEntries(sorted, Sort);
            // Rephrase keeps the current load phase, so re-sorting during a refetch or after a
            // failure doesn't report success too early.
            State = Rephrase(State, sorted);
        }
    }

    /// <summary>The same load phase, carrying <paramref name="data"/> instead.</summary>
    private static LoadState<IReadOnlyList<FolderEntry>> Rephrase(
        LoadState<IReadOnlyList<FolderEntry>> state,
        IReadOnlyList<FolderEntry> data) => state.Phase switch
    {
        LoadPhase.Refetching => LoadState<IReadOnlyList<FolderEntry>>.Refetching(data),
        LoadPhase.Failure => LoadState<IReadOnlyList<FolderEntry>>.Failure(state.Error ?? string.Empty, data),
        _ => LoadState<IReadOnlyList<FolderEntry>>.Success(data),
    };

    public Task SetSearchAsync(string? query)
    {
        var filter = (query ?? string.Empty).Trim();
        if (_searchFilter == filter)
        {
            return Task.CompletedTask;
        }
        _searchFilter = filter;
        return RefreshAsync(clearView: false);
    }

    public Task LoadLocalAsync(string path, bool clearView = true)
    {
        _currentIsLocal = true;
        var agentId = _localAgentId;
        var helper = _helper;
        var sort = Sort;
        var filter = _searchFilter;
        var held = HeldFor(path);
        return LoadAsync(path, () => FetchLocalAsync(helper, path, agentId, sort, filter, held), clearView);
    }

    public Task LoadRemoteAsync(Guid agentId, string path, bool clearView = true)
    {
        _currentIsLocal = false;
        _currentRemoteAgentId = agentId;
        var helper = _helper;
        var sort = Sort;
        var filter = _searchFilter;
        var held = HeldFor(path);
        return LoadAsync(path, () => FetchRemoteAsync(helper, agentId, path, sort, filter, held), clearView);
    }

    /// <summary>The proxies currently held, and whether they were fetched for <paramref name="path"/>.</summary>
    private HeldProxies HeldFor(string path)
        => new(CurrentProxies, string.Equals(_proxiesPath, path, StringComparison.Ordinal));

    /// <summary>
    /// Optimized companions the current folder's listing has been laid over (empty for a listing
    /// made outside any optimization whatsoever). Mutations re-list through <see cref="RefreshAsync"/>,
    /// so after a create or a move the overlay is rebuilt from a fresh fetch rather than reused.
    /// </summary>
    public FolderProxies CurrentProxies { get; private set; } = FolderProxies.None;

    /// <summary>
    /// Whether the current folder's proxies could not be fetched, or their merge into the listing
    /// could not be made – meaning the rows on screen may be showing the folder without its
    /// optimized companions. Drives a notice in the footer; cleared by any load that succeeds.
    /// </summary>
    [ObservableProperty]
    public partial bool OptimizedMediaUnknown { get; private set; }

    /// <summary>The SRI of the folder currently shown, once its agent is known.</summary>
    public string? CurrentSri
    {
        get
        {
            if (CurrentPath is not { } path)
            {
                return null;
            }

            var agentId = _currentIsLocal ? _localAgentId : _currentRemoteAgentId;

            return agentId is { } id ? Sri.Urn(id, path) : null;
        }
    }

    /// <summary>The folder the held <see cref="CurrentProxies"/> describe.</summary>
    private string? _proxiesPath;

    /// <summary>
    /// Page size for remote folder listings.
    /// Cursor-based; prefetch at the scroll tail continues to grow the result.
    /// </summary>
    private const int RemotePageSize = 50;

    /// <summary>
    /// Initial cursor for the first paginated listing. Matches the helper's
    /// <c>offset:N</c> token shape (see <see cref="IncrementalFolderEntries"/>).
    /// </summary>
    private const string FirstPageCursor = "offset:0";

    public Task RefreshAsync(bool clearView = true)
    {
        if (CurrentPath is not { } path)
            return Task.CompletedTask;
        if (_currentIsLocal)
            return LoadLocalAsync(path, clearView);
        if (_currentRemoteAgentId is not { } agentId)
            return Task.CompletedTask;
        return LoadRemoteAsync(agentId, path, clearView);
    }

    /// <summary>
    /// Runs one listing end to end: shows it with no fresh optimization woven in yet, loads that
    /// folder's proxies, and only then folds them in – so a slow or failing request can never hold
    /// back, let alone blank, the rows. A superseded listing neither publishes nor notices anything.
    /// </summary>
    // synchronous-exception-ok: <paramref name="fetch"/> is only ever invoked inside <c>try</c>,
    // so the listing itself is shown as failed rather than this propagating.
    private async Task LoadAsync(
        string path,
        Func<Task<FolderPage>> fetch,
        bool clearView = true)
    {
        // Each load takes a fresh token; every await below compares it with _loadToken, so a
        // slower earlier listing that finishes after a newer one (or after Reset) drops its result
        // instead of overwriting the rows, role or proxies.
        var token = ++_loadToken;
        CurrentPath = path;

        // A rebuild replaces the rows wholesale, so a source fetching more pages must stop
        // first – it holds the old rows' identity and paging context.
        if (State.Data is IncrementalFolderEntries incremental)
        {
            incremental.DisablePaging();
        }

        if (!clearView && State.Data is { } current)
        {
            State = LoadState<IReadOnlyList<FolderEntry>>.Refetching(current);
        }
        else
        {
            State = LoadState<IReadOnlyList<FolderEntry>>.Loading();
        }

        FolderPage page;
        try
        {
            page = await fetch().ConfigureAwait(true);
            if (token != _loadToken)
            {
                return;
            }
            _currentRole = page.Role;
            _currentIsInvented = page.IsInvented;
            // Held proxies survive only a re-list of the same path; for any other folder they are
            // dropped and the footer notice cleared, so a previous folder's overlay never leaks
            // into this one.
            if (!string.Equals(_proxiesPath, path, StringComparison.Ordinal))
            {
                // Not a refresh of the folder the held proxies were fetched for – they have
                // nothing to do with this listing.
                CurrentProxies = FolderProxies.None;
                _proxiesPath = null;
                OptimizedMediaUnknown = false;
            }
            State = LoadState<IReadOnlyList<FolderEntry>>.Success(page.Entries);
            IxdalorLog.Info(LogCategory, $"Loaded {page.Entries.Count} entr(y/ies) for '{path}'.");
        }
        catch (Exception ex)
        {
            if (token != _loadToken)
            {
                return;
            }
            IxdalorLog.Warn(LogCategory, $"Failed to list '{path}': {ex.Message}");
            // The previous rows are carried into the failure state, so a failed refresh keeps what
            // was on screen rather than blanking it.
            State = LoadState<IReadOnlyList<FolderEntry>>.Failure(ex.Message, State.Data);
            return;
        }

        try
        {
            // Proxies are awaited only after the plain listing is published, so a slow or failing
            // proxy request never delays or blanks the rows; a failure here only raises the
            // notice.
            var proxies = await page.Proxies.ConfigureAwait(true);
            if (token != _loadToken)
            {
                return;
            }
            // The fold gets a live "still current" check because a remote fold re-merges pages
            // that may still be loading, and must stop once a newer listing has started.
            var folded = await page.Fold(proxies, () => token == _loadToken).ConfigureAwait(true);
            if (token != _loadToken)
            {
                return;
            }
            // A fold that merged in place, or had nothing to fold, leaves no new rows to publish.
            if (folded.Rows is { } rows)
            {
                State = LoadState<IReadOnlyList<FolderEntry>>.Success(rows);
            }

            CurrentProxies = proxies;
            _proxiesPath = path;
            // The notice shows when the proxy fetch reported itself unknown or the merge was
            // refused, even though the listing itself succeeded.
            OptimizedMediaUnknown = !proxies.Known || !folded.Merged;
        }
        catch (Exception ex)
        {
            if (token != _loadToken)
            {
                return;
            }
            IxdalorLog.Warn(
                LogCategory,
                $"Optimized media can't be shown in '{path}': {ex.Message}");
            OptimizedMediaUnknown = true;
        }
    }

    /// <summary>
    /// One listing's rows, in-flight proxy fetch, fold and permissions, resolved together.
    /// Each flavour owns its own enumeration detail (native vs. gateway), so the load flow
    /// above stays free of which-path-am-I branching.
    /// <see cref="Entries"/> are what the listing paints before the proxy fetch has finished,
    /// and <see cref="Fold"/> weaves the proxies in once they land.
    /// </summary>
    /// <remarks>
    /// An invented folder's page has no real listing under it at all – <see cref="Entries"/> is
    /// its presentation already (<see cref="IsInvented"/>), and <see cref="Fold"/> leaves it unchanged.
    /// </remarks>
    private sealed record FolderPage(
        IReadOnlyList<FolderEntry> Entries,
        FolderPermissions Role,
        bool IsInvented,
        Task<FolderProxies> Proxies,
        Folding Fold);


    /// <summary>
    /// <see cref="FolderPage.Fold"/>'s shape: folds the fetched proxies into the listing, given a
    /// check of whether the listing is still the current one.
    /// </summary>
    private delegate Task<Folded> Folding(
        FolderProxies proxies,
        Func<bool> stillCurrent);

    /// <summary>What a fold produced and whether its merge succeeded. <see cref="Rows"/> is
    /// <see langword="null"/> when the fold left nothing new to publish.</summary>
    private readonly record struct Folded(IReadOnlyList<FolderEntry>? Rows, bool Merged);

    /// <summary>The proxies held from an earlier load, and whether they belong to the folder being listed.</summary>
    private readonly record struct HeldProxies(FolderProxies Proxies, bool IsThisFolder);

    private readonly record struct NavEntry(
        string Name,
        string Path,
        bool IsLocal,
        Guid? AgentId,
        string? AgentName = null,
        string? SharedRootName = null,
        string? SharedRoot = null);


    /// <summary>
    /// Lists a local folder via <see cref="DirectoryInfo.EnumerateFileSystemInfos()"/>.
    /// Shows the unmerged listing as soon as it exists; the proxies then merge in as their
    /// own task, so a slow or failing proxy fetch can never hold back – or blank – the rows.
    /// </summary>
    // cancellation-ok: the load flow cancels by abandoning the folder (discarded result) – see LoadAsync.
    private static async Task<FolderPage> FetchLocalAsync(
        Ixdalor.Services.HelperClient helper,
        string path,
        Guid? agentId,
        FolderSortDescriptor sort,
        string filter,
        HeldProxies held)
    {
        // Without a local agent id no SRIs or proxy requests can be made, so the listing stands
        // alone with Unknown proxies; SetLocalAgentId re-lists once the id arrives.
        if (agentId is not { } localId)
        {
            // No local agent identity yet: the listing standing alone is the only honest answer.
            var standing = await Task
                .Run(() => EnumerateLocal(path, agentId, sort, filter))
                .ConfigureAwait(false);
            return new FolderPage(standing, FolderPermissions.Full, IsInvented: false,
                Task.FromResult(FolderProxies.Unknown), NothingToFold);
        }

        // Started before the listing: a folder this computer invented exists only among its
        // proxies, and enumerating its presented path would find nothing.
        var proxiesTask = ProxyOverlayLoader.LoadAsync(helper, localId, path);

        // When the held proxies already name this folder as invented, the fresh ones are
        // awaited first to confirm it.
        if (held.Proxies.InventorsOf(path).Count > 0)
        {
            var discovered = await proxiesTask.ConfigureAwait(false);
            if (discovered.InventorsOf(path).Count > 0)
            {
                return await InventedLocalAsync(discovered, localId, path, filter)
                    .ConfigureAwait(false);
            }
        }

        IReadOnlyList<FolderEntry> entries;
        try
        {
            entries = await Task
                .Run(() => EnumerateLocal(path, agentId, sort, filter))
                .ConfigureAwait(false);
        }
        catch
        {
            var proxies = await proxiesTask.ConfigureAwait(false);
            if (proxies.InventorsOf(path).Count > 0)
            {
                return await InventedLocalAsync(proxies, localId, path, filter)
                    .ConfigureAwait(false);
            }
            throw;
        }

        // A re-list of the same folder shows with the proxies it already held, until the
        // fresh ones fold in.
        var shown = entries;
        if (held.IsThisFolder)
        {
            shown = await Task
                .Run(() => MergeProxies(entries, held.Proxies, localId, path, continuation: false,
                    filter, out _))
                .ConfigureAwait(false);
        }

        // The fold merges the fresh proxies over the raw listing, not over rows already merged
        // with the held ones.
        return new FolderPage(shown, FolderPermissions.Full, IsInvented: false,
            proxiesTask,
            new Folding((proxies, stillCurrent) => Task.Run(() =>
                new Folded(
                    MergeProxies(entries, proxies, localId, path, continuation: false, filter, out var merged),
                    merged))));
    }

    /// <summary>
    /// Lists an invented folder, which exists only among its proxies: the page is the proxies
    /// merged over an empty listing.
    /// </summary>
    // cancellation-ok: see FetchLocalAsync.
    private static async Task<FolderPage> InventedLocalAsync(
        FolderProxies proxies,
        Guid localId,
        string path,
        string filter)
    {
        var (rows, merged) = await Task.Run(() =>
                (MergeProxies(Array.Empty<FolderEntry>(), proxies, localId, path, continuation: false,
                    filter, out var merged), merged))
            .ConfigureAwait(false);

        // The page is the whole presentation already, so the fold is a no-op carrying it unchanged.
        return new FolderPage(rows, FolderPermissions.Full, IsInvented: true,
            Task.FromResult(proxies),
            new Folding((_, _) => Task.FromResult(new Folded(null, merged))));
    }

    /// <summary>
    /// Weaves optimized companions over an unmerged listing – or, for an invented folder,
    /// builds its listing from the proxies alone.
    /// </summary>
    /// <remarks>
    /// When the merge can't be made or its result can't be trusted, the page is returned as
    /// given and <paramref name="merged"/> is <see langword="false"/>.
    /// </remarks>
    private static IReadOnlyList<FolderEntry> MergeProxies(
        IReadOnlyList<FolderEntry> page,
        FolderProxies proxies,
        Guid agentId,
        string listedPath,
        bool continuation,
        string filter,
        out bool merged)
    {
        merged = true;
        // No jobs means nothing to weave in, and that counts as a successful merge, so an
        // unoptimized folder never raises the footer notice.
        if (proxies.Jobs.Count == 0)
        {
            return page;
        }
        var context = new ProxyListingMergeRequest
        {
            ListedPath = listedPath,
            RealPaths = { page.Select(entry => entry.Path) },
            Continuation = continuation,
            IncludeHidden = true,
        };

        // A search filters the presented proxies too.
        if (filter.Length > 0)
        {
            context.FilenameFilter = filter;
        }

        foreach (var job in proxies.Jobs)
        {
            context.Jobs.Add(new ProxyListingJob
            {
                JobRoot = job.JobRoot,
                Presentation = job.Encoded,
            });
        }

        ProxyListingMergeResult? result;
        try
        {
            result = ProxyPresentation.MergeListing(context);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Optimized media can't be merged into '{listedPath}': {ex.Message}");
            result = null;
        }

        if (result is null)
        {
            // The originals stand rather than a merge built on a reading not to be trusted.
            merged = false;
            return page;
        }

        // Rebuilt in the presenter's order: proxies (and the synthetic folders they sit inside)
        // interleaved at their natural place, every real entry once. A slot naming a row or an
        // entry this call didn't give it is refused like the rest of the result rather than
        // indexed past its end.
        var entries = new List<FolderEntry>(result.Slots.Count);
        // Indices come from the merge result and are unsigned, so each is bounds-checked against
        // the page and job lists it refers to; one bad slot throws away the whole merge and the
        // unmerged page is returned.
        foreach (var slot in result.Slots)
        {
            switch (slot.SlotCase)
            {
                case ProxyListingSlot.SlotOneofCase.RealIndex
                    when slot.RealIndex < (uint)page.Count:
                    entries.Add(page[(int)slot.RealIndex]);
                    break;
                case ProxyListingSlot.SlotOneofCase.Presented
                    when slot.Presented.JobIndex < (uint)proxies.Jobs.Count
                         && slot.Presented.EntryIndex
                         < (uint)proxies.Jobs[(int)slot.Presented.JobIndex].Presentation.Entries.Count:
                    entries.Add(PresentedEntry(
                        proxies.Jobs[(int)slot.Presented.JobIndex].Presentation.Entries[
                            (int)slot.Presented.EntryIndex],
                        agentId));
                    break;
                default:
                    IxdalorLog.Warn(
                        LogCategory,
                        $"Discarded a merge of '{listedPath}' naming a row it was not given.");
                    merged = false;
                    return page;
            }
        }

        return entries;
    }

    /// <summary>
    /// One presented entry, mapped onto the row a native listing would have produced for the same
    /// item, with its proxy role and, where it stands in for an original, that original's SRI.
    /// </summary>
    private static FolderEntry PresentedEntry(PresentedProxyVfsEntry presented, Guid agentId)
    {
        var entry = new FolderEntry
        {
            Name = presented.Name,
            Path = presented.FullPath,
            AgentId = agentId,
            Sri = presented.Sri,

            // The original this entry stands in for, when it names one.
            SourceFileSri = presented.SourcePath.Length > 0
                ? Sri.Urn(agentId, presented.SourcePath)
                : null,

            Type = presented.EntryType switch
            {
                PresentedProxyVfsEntryType.Directory => EntryType.Directory,
                PresentedProxyVfsEntryType.Video => EntryType.Video,
                PresentedProxyVfsEntryType.Audio => EntryType.Audio,
                PresentedProxyVfsEntryType.Image => EntryType.Image,
                _ => EntryType.Unspecified,
            },

            Size = (long)Math.Min(presented.FileSize, (ulong)long.MaxValue),
            DateModified = DateTimeOffset.FromUnixTimeSeconds((long)presented.MtimeSecs),
            ProxyRole = presented.Role switch
            {
                PresentedProxyVfsRole.SyntheticDirectory => ProxyRole.SyntheticDirectory,
                PresentedProxyVfsRole.EncodingDirectory => ProxyRole.EncodingDirectory,
                PresentedProxyVfsRole.ReadyProxy => ProxyRole.ReadyProxy,
                PresentedProxyVfsRole.PendingProxy => ProxyRole.PendingProxy,
                PresentedProxyVfsRole.InPlaceSubstitute => ProxyRole.InPlaceSubstitute,

                // An entry without a role is a synthetic folder when it's a directory,
                // a ready proxy otherwise.
                _ when presented.EntryType is PresentedProxyVfsEntryType.Directory
                    => ProxyRole.SyntheticDirectory,
                _ => ProxyRole.ReadyProxy,
            },
        };

        return entry;
    }

    /// <summary>
    /// Enumerates and sorts the raw local listing – the row set proxies are merged into,
    /// shown on its own while the proxy request is still in flight.
    /// </summary>
    private static IReadOnlyList<FolderEntry> EnumerateLocal(
        string path, Guid? localAgentId, FolderSortDescriptor sort, string filter)
    {
        var result = new List<FolderEntry>();
        var dirInfo = new DirectoryInfo(path);
        foreach (var info in dirInfo.EnumerateFileSystemInfos())
        {
            if (!IsListed(info))
            {
                continue;
            }
            if (filter.Length > 0 && !info.Name.Contains(filter, StringComparison.OrdinalIgnoreCase))
            {
                continue;
            }
            result.Add(LocalEntry(info, localAgentId));
        }

        SortEntries(result, sort);
        return result;
    }

    /// <summary>
    /// Whether a local entry appears in a browse listing: hidden and system entries don't.
    /// </summary>
    private static bool IsListed(FileSystemInfo info)
        => !info.Attributes.HasFlag(FileAttributes.Hidden)
           && !info.Attributes.HasFlag(FileAttributes.System);


    private static FolderEntry LocalEntry(FileSystemInfo info, Guid? localAgentId)
    {
        var isDir = info.Attributes.HasFlag(FileAttributes.Directory);

        return new FolderEntry
        {
            Name = info.Name,
            Path = info.FullName,
            AgentId = localAgentId,

            Sri = localAgentId is { } localId ? Sri.Urn(localId, info.FullName) : null,
            Bundle = isDir && FolderEntry.IsBundleExtension(info.Extension)
                ? BundleAssetKind.Rdc
                : BundleAssetKind.None,
            Type = isDir
                ? EntryType.Directory
                : FolderEntry.ClassifyFile(info.Extension),
            Size = isDir ? 0L : ((FileInfo)info).Length,
            DateModified = info.LastWriteTime,
        };
    }

    /// <summary>
    /// Resolves a vault path to the content it names wherever it lives, breadcrumbs included.
    /// Local paths are read from this computer's filing system; anything else is resolved
    /// through the agent that holds it.
    /// </summary>
    /// <exception cref="InvalidOperationException">The gateway reports an error for the path.</exception>
    /// <exception cref="FileNotFoundException">No entry lives at the local path.</exception>
    public Task<DeepLinkLanding> ResolveLinkAsync(Guid agentId, string path)
    {
        // Only an id equal to the known local agent resolves from disk; while the local id is
        // still unknown every link goes through the gateway.
        if (agentId == _localAgentId)
        {
            var localAgentId = _localAgentId;

            return DeepLinkLanding.ResolveAsync(path, p => Task.Run(() => ResolveLocal(p, localAgentId)));
        }

        return DeepLinkLanding.ResolveAsync(path, p => ResolveRemoteAsync(agentId, p));
    }

    private static ResolvedEntry ResolveLocal(string path, Guid? localAgentId)
    {
        // A path naming neither a file nor a directory becomes a FileInfo whose Exists is false,
        // which triggers the throw below.
        FileSystemInfo info = Directory.Exists(path)
            ? new DirectoryInfo(path)
            : new FileInfo(path);

        if (!info.Exists)
        {
            throw new FileNotFoundException($"'{path}' does not exist.", path);
        }

        // Only the immediate parent is given as a breadcrumb for a local entry; the root has no
        // parent and gets none.
        IReadOnlyList<FolderEntry> breadcrumbs = Sri.ParentPath(info.FullName) is { } parent
            ? [LocalEntry(new DirectoryInfo(parent), localAgentId)]
            : [];

        return new ResolvedEntry(LocalEntry(info, localAgentId), breadcrumbs, Place: null);
    }

    private static async Task<ResolvedEntry> ResolveRemoteAsync(Guid agentId, string path)
    {
        var result = await IxdalorGraphQL.Client.ResolveEntry
            .ExecuteAsync(agentId, path)
            .ConfigureAwait(false);

        if (result.Errors is { Count: > 0 } errors)
        {
            throw new InvalidOperationException(errors[0].Message);
        }

        var entry = result.Data!.Entry!;
        var agent = result.Data!.Agent;

        FolderEntry Map(GraphQL.IResolveEntry_Entry_Breadcrumbs crumb) => new()
        {
            Name = crumb.DisplayName,
            Path = crumb.FullPath,
            AgentId = agentId,
            Sri = crumb.Sri,
            Bundle = crumb.BundleAssetType == BundleAssetType.Rdc
                ? BundleAssetKind.Rdc
                : BundleAssetKind.None,
            Type = MapEntryType(crumb.EntryType),
        };

        var target = new FolderEntry
        {
            Name = entry.DisplayName,
            Path = entry.FullPath,
            AgentId = agentId,
            Sri = entry.Sri,
            ThumbnailUrl = entry.ThumbnailUrl,
            Bundle = entry.BundleAssetType == BundleAssetType.Rdc
                ? BundleAssetKind.Rdc
                : BundleAssetKind.None,
            Type = MapEntryType(entry.EntryType),
            Size = entry.FilesizeBytes,
            DateModified = entry.DateModified,
        };

        var breadcrumbs = entry.Breadcrumbs.Select(Map).ToList();

        // The deepest breadcrumb is the share the entry sits under; without breadcrumbs,
        // the entry is its own mounted presentation.
        var inner = breadcrumbs.LastOrDefault() ?? target;

        var mount = new MountPlace(agent.DisplayName, inner.Name, inner.Path);

        return new ResolvedEntry(target, breadcrumbs, mount);
    }

    /// <summary>
    /// Lists a folder on the agent identified by <paramref name="agentId"/>, page by page.
    /// Sort and search are forwarded to the GraphQL query so the backend does the work.
    /// </summary>
    // cancellation-ok: callers cancel by superseding the listing (discarded result).
    private static async Task<FolderPage> FetchRemoteAsync(
        Ixdalor.Services.HelperClient helper, Guid agentId, string path,
        FolderSortDescriptor sort, string filter, HeldProxies held)
    {
        var proxiesTask = ProxyOverlayLoader.LoadAsync(helper, agentId, path);

        // The remote twin of the local fetch's invention check.
        if (held.Proxies.InventorsOf(path).Count > 0)
        {
            var discovered = await proxiesTask.ConfigureAwait(false);
            if (discovered.InventorsOf(path).Count > 0)
            {
                return await InventedRemoteAsync(discovered, agentId, path, filter).ConfigureAwait(false);
            }
        }

        RemotePage first;
        try
        {
            first = await FetchRemotePageAsync(agentId, path, sort, filter, FirstPageCursor)
                .ConfigureAwait(false);
        }
        catch
        {
            // Same reasoning as the local twin: a listing failure may be a folder that
            // exists only among its proxies.
            var proxies = await proxiesTask.ConfigureAwait(false);
            if (proxies.InventorsOf(path).Count > 0)
            {
                return await InventedRemoteAsync(proxies, agentId, path, filter).ConfigureAwait(false);
            }
            throw;
        }

        var entries = new IncrementalFolderEntries(
            first.Entries,
            first.EndCursor,
            first.HasNextPage,
            async (cursor, ct) =>
            {
                var page = await FetchRemotePageAsync(agentId, path, sort, filter, cursor, ct)
                    .ConfigureAwait(false);
                return new FolderEntryPage(page.Entries, page.EndCursor, page.HasNextPage);
            },
            IncrementalFolderEntries.AsListed);

        IncrementalFolderEntries.PageMerge MergeWith(FolderProxies proxies) =>
            (page, continuation) =>
                (MergeProxies(page, proxies, agentId, path, continuation, filter, out var merged), merged);

        // A re-list of the same folder shows with the proxies it already held, until the
        // fresh ones fold in.
        if (held.IsThisFolder)
        {
            // The held proxies are remerged with an always-true check because this page isn't
            // published yet and so cannot have been superseded.
            await entries.RemergeAsync(MergeWith(held.Proxies), () => true)
                .ConfigureAwait(false);
        }

        return new FolderPage(
            entries,
            new FolderPermissions(first.CanDownload, first.CanEdit, first.CanManageInvites),
            IsInvented: false,
            proxiesTask,
            new Folding(async (proxies, stillCurrent) =>
                new Folded(null, await entries.RemergeAsync(MergeWith(proxies), stillCurrent)
                    .ConfigureAwait(false))));
    }

    /// <summary>
    /// The remote twin of <see cref="InventedLocalAsync"/> – its role falls back to the nearest
    /// real ancestor's, read live.
    /// </summary>
    private static async Task<FolderPage> InventedRemoteAsync(
        FolderProxies proxies, Guid agentId, string path, string filter)
    {
        var (rows, merged) = await Task.Run(() =>
                (MergeProxies(Array.Empty<FolderEntry>(), proxies, agentId, path, continuation: false,
                    filter, out var merged), merged))
            .ConfigureAwait(false);

        // The role comes from the invented folder's real parent when it has one; with no parent,
        // or an unreadable one, the request carries no roots.
        var invention = proxies.InventedFolder(path);
        var role = await InheritedRoleAsync(agentId,
                invention is { HasRealParent: true } i ? i.RealParent : null)
            .ConfigureAwait(false);

        return new FolderPage(rows, role, IsInvented: true, Task.FromResult(proxies),
            new Folding((_, _) => Task.FromResult(new Folded(null, merged))));
    }

    /// <summary>
    /// Reads the inherited role (<see cref="ProxyPresentation.InheritedPermissions"/>) for an
    /// invented folder's real parent, defaulting to download-only when even that can't be
    /// resolved.
    /// </summary>
    private static async Task<FolderPermissions> InheritedRoleAsync(Guid agentId, string? realParent)
    {
        var request = new ProxyInheritedPermissionsRequest();
        if (realParent is { } parent)
        {
            var known = new ProxyRootPermissions { JobRoot = parent };
            if (await RoleOfAsync(agentId, parent).ConfigureAwait(false) is { } role)
            {
                known.Permissions = new ProxyFolderPermissions
                {
                    CanDownload = role.CanDownload, CanEdit = role.CanEdit, CanManageInvites = role.CanManageInvites,
                };
            }
            request.Roots.Add(known);
        }

        // When no role can be inherited the folder falls back to download-only rather than full
        // access.
        if (ProxyPresentation.InheritedPermissions(request)?.Permissions is not { } inherited)
        {
            IxdalorLog.Warn(LogCategory, $"Couldn't work out the role of an invented folder; showing it download-only.");
            return new FolderPermissions(CanDownload: true, CanEdit: false, CanManageInvites: false);
        }

        return new FolderPermissions(inherited.CanDownload, inherited.CanEdit, inherited.CanManageInvites);
    }

    /// <summary>
    /// A folder's role on its own; a failure reads as "don't know".
    /// </summary>
    private static async Task<FolderPermissions?> RoleOfAsync(Guid agentId, string path)
    {
        try
        {
            var result = await IxdalorGraphQL.Client.FolderPermissions
                .ExecuteAsync(agentId, path)
                .ConfigureAwait(false);

            if (result.Errors is { Count: > 0 } errors)
            {
                IxdalorLog.Warn(LogCategory, $"Couldn't read the role on '{path}': {errors[0].Message}");
                return null;
            }

            if (result.Data?.Entry.Permissions is not { } role)
            {
                IxdalorLog.Warn(LogCategory, $"Couldn't read the role on '{path}': no data.");
                return null;
            }

            return new FolderPermissions(role.CanDownload, role.CanEdit, role.CanManageInvites);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Couldn't read the role on '{path}': {ex.Message}");
            return null;
        }
    }

    /// <summary>
    /// Counts a folder's own entries for the link-create picker badge – one request,
    /// no pagination, and never throws: unreachable/erroring folders read as
    /// <see langword="null"/> (the badge's "couldn't measure"). Counting is a property of a
    /// <i>picked</i> folder, not of whatever the explorer is browsing.
    /// </summary>
    public async Task<LinkScopeStats?> CountFolderAsync(FolderEntry folder)
    {
        try
        {
            if (folder.AgentId is { } agentId && agentId != _localAgentId)
            {
                var page = await FetchRemotePageAsync(
                        agentId, folder.Path, FolderSortDescriptor.Default, string.Empty,
                        FirstPageCursor, ct: default, limit: 500)
                    .ConfigureAwait(false);

                return LinkScopeStats.Of(page.Entries, page.HasNextPage);
            }

            return await Task.Run(() => CountLocal(folder.Path, limit: 500)).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"CountFolder failed for {folder.Path}: {ex.Message}");

            return null;
        }
    }

    /// <summary>
    /// Lists one page of a folder for the link picker's preview pane: the page itself, not just
    /// its counts. Never throws: an unreachable/erroring folder reads as <see langword="null"/>,
    /// same as <see cref="CountFolderAsync"/>.
    /// Uses <see cref="FolderSortDescriptor.Default"/> and no search filter.
    /// </summary>
    // cancellation-ok: callers cancel by superseding the listing.
    public async Task<IReadOnlyList<FolderEntry>?> ListFolderPageAsync(FolderEntry folder)
    {
        try
        {
            if (folder.AgentId is { } agentId && agentId != _localAgentId)
            {
                var page = await FetchRemotePageAsync(
                        agentId, folder.Path, FolderSortDescriptor.Default, string.Empty,
                        FirstPageCursor, ct: default, limit: 500)
                    .ConfigureAwait(false);

                // Dot-named entries are left out of the preview.
                return page.Entries.Where(e => !e.Name.StartsWith('.')).ToList();
            }

            var localAgentId = _localAgentId;

            return await Task.Run(() =>
                EnumerateLocal(folder.Path, localAgentId, FolderSortDescriptor.Default, string.Empty)
                    .Where(e => !e.Name.StartsWith('.'))
                    .Take(500)
                    .ToList()).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"ListFolderPage failed for {folder.Path}: {ex.Message}");

            return null;
        }
    }

    /// <summary>
    /// Counts a local folder the same way the agent would – direct children only, nothing
    /// recursed into – stopping at <paramref name="limit"/>: one child past it is all the
    /// badge needs to tell "exactly N" from "N or more." Hidden and system entries are
    /// skipped via the same <see cref="IsListed"/> test the explorer listing applies.
    /// </summary>
    private static LinkScopeStats CountLocal(string path, int limit)
    {
        var entries = new List<FolderEntry>(limit);
        var more = false;

        foreach (var info in new DirectoryInfo(path).EnumerateFileSystemInfos())
        {
            if (!IsListed(info))
            {
                continue;
            }

            // The check runs before adding, so a limit of 500 keeps 500 entries and sets more only
            // when a 501st listed child exists.
            if (entries.Count == limit)
            {
                more = true;

                break;
            }

            entries.Add(LocalEntry(info, localAgentId: null));
        }

        return LinkScopeStats.Of(entries, more);
    }

    /// <summary>
    /// Fetches one window <c>[cursor? , limit]</c> of a folder listing and returns
    /// the entry list together with the server-echoed pagination anchors.
    /// The sort is forwarded to the server so a sorted second page is a sorted
    /// second page of the whole folder.
    /// </summary>
    private static async Task<RemotePage> FetchRemotePageAsync(
        Guid agentId, string path,
        FolderSortDescriptor sort, string filter, string? cursor,
        CancellationToken ct = default,
        int limit = RemotePageSize)
    {
        var result = await IxdalorGraphQL.Client.FolderChildren
            .ExecuteAsync(agentId, path, SortInput(sort),
                new PaginationParams { Cursor = cursor, Limit = limit },
                filter.Length == 0 ? null : filter,
                ct)
            .ConfigureAwait(false);

        if (result.Errors is { Count: > 0 } errors)
        {
            throw new InvalidOperationException(errors[0].Message);
        }

        var data = result.Data!;
        var entry = data.Entry;
        var children = entry.Children;
        var entries = children.Edges.Select(edge =>
            new FolderEntry
            {
                Name = edge.DisplayName,
                Path = edge.FullPath,
                AgentId = agentId,
                Sri = edge.Sri,
                ThumbnailUrl = edge.ThumbnailUrl,
                Bundle = edge.BundleAssetType == BundleAssetType.Rdc
                    ? BundleAssetKind.Rdc
                    : BundleAssetKind.None,
                Type = MapEntryType(edge.EntryType),
                Size = edge.FilesizeBytes,
                DateModified = edge.DateModified,
            }).ToList();

        return new RemotePage(
            entries,
            children.PageInfo.EndCursor,
            children.PageInfo.HasNextPage,
            entry.Permissions.CanEdit,
            entry.Permissions.CanDownload,
            entry.Permissions.CanManageInvites);
    }

    private static FolderEntrySortParams SortInput(FolderSortDescriptor sort) => new()
    {
        SortType = sort.Field switch
        {
            SortField.Name => FolderEntrySortType.Name,
            SortField.Size => FolderEntrySortType.Size,
            SortField.Kind => FolderEntrySortType.Kind,
            SortField.DateModified => FolderEntrySortType.DateModified,
            _ => FolderEntrySortType.Name,
        },
        Direction = sort.Order == SortOrder.Ascending ? SortDirection.Asc : SortDirection.Desc,
    };


    /// <summary>One page of a remote folder listing, with the response's pagination
    /// anchors folded in so callers can feed the next request.</summary>
    private readonly record struct RemotePage(
        IReadOnlyList<FolderEntry> Entries,
        string? EndCursor,
        bool HasNextPage,
        bool CanEdit,
        bool CanDownload,
        bool CanManageInvites);

    public async Task<string?> RenameAsync(FolderEntry entry, string newName)
    {
        var name = newName.Trim();
        // An empty name, or one equal to the current name after trimming, does nothing and reports
        // no error.
        if (name.Length == 0 || name == entry.Name)
        {
            return null;
        }

        // A proxy takes its name from its presentation, so the rename closes rather than guesses.
        if (entry.ProxyRole is not null)
        {
            return "A proxy takes its name from where this computer shows it, so it can't be renamed.";
        }

        try
        {
            if (entry.AgentId is { } agentId && agentId != _localAgentId)
            {
                // A listing without server-authored role data leaves the flag false; an
                // entry whose role says "false" must not silently invite a doomed rename.
                if (!CanEditCurrentFolder)
                {
                    return null;
                }
                await RenameRemoteAsync(entry, name);

                // Re-load rather than patch just this row: the listing stays sorted and
                // its pagination stays coherent, at the cost of one round trip.
                if (CurrentPath is { } path)
                {
                    await LoadRemoteAsync(agentId, path);
                }

                return null;
            }

            RenameLocal(entry, name);
            if (CurrentPath is { } localPath)
            {
                await LoadLocalAsync(localPath);
            }

            return null;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Failed to rename '{entry.Name}': {ex.Message}");
            // The exception message is returned for display instead of being rethrown.
            return ex.Message;
        }
    }

    /// <summary>
    /// Renames through this computer's own filing-system API; the remote rename goes through
    /// the agent instead.
    /// </summary>
    private static void RenameLocal(FolderEntry entry, string newName)
    {
        var parent = Path.GetDirectoryName(entry.Path)
            ?? throw new InvalidOperationException("Entry has no parent directory.");
        var destination = Path.Combine(parent, newName);

        if (entry.IsDirectory)
        {
            Directory.Move(entry.Path, destination);
        }
        else
        {
            File.Move(entry.Path, destination);
        }
    }

    private static async Task RenameRemoteAsync(FolderEntry entry, string newName)
    {
        if (entry.Sri is not { } sri)
        {
            throw new InvalidOperationException("Remote entry has no SRI to rename.");
        }

        var result = await IxdalorGraphQL.Client.RenameEntry
            .ExecuteAsync(sri, newName)
            .ConfigureAwait(false);

        if (result.Errors is { Count: > 0 } errors)
        {
            throw new InvalidOperationException(errors[0].Message);
        }
    }

    /// <summary>Directories always before files, like the Windows shell. Ties fall back to the
    /// name, in ascending order unless sorting by name.</summary>
    private static void SortEntries(List<FolderEntry> entries, FolderSortDescriptor sort)
    {
        var ascending = sort.Order == SortOrder.Ascending;
        entries.Sort((a, b) =>
        {
            // Directories always come first in either order; only the field comparison and a name
            // sort flip with descending.
            if (a.IsDirectory != b.IsDirectory)
            {
                return a.IsDirectory ? -1 : 1;
            }
            var byField = sort.Field switch
            {
                SortField.Size => a.Size.CompareTo(b.Size),
                SortField.DateModified => Nullable.Compare(a.DateModified, b.DateModified),
                SortField.Kind => string.Compare(
                    a.Type.ToString(), b.Type.ToString(), StringComparison.OrdinalIgnoreCase),
                _ => 0,
            };
            if (byField != 0)
            {
                return ascending ? byField : -byField;
            }
            var byName = StrCmpLogicalW(a.Name, b.Name);
            // Ties on another field stay ascending by name; only a name sort reverses.
            // StrCmpLogicalW orders digits numerically, so "file2" comes before "file10".
            return sort.Field != SortField.Name || ascending ? byName : -byName;
        });
    }

    [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
    private static extern int StrCmpLogicalW(string x, string y);

    private static EntryType MapEntryType(GraphQL.EntryType type) => type switch
    {
        GraphQL.EntryType.Directory => EntryType.Directory,
        GraphQL.EntryType.Video     => EntryType.Video,
        GraphQL.EntryType.Audio     => EntryType.Audio,
        GraphQL.EntryType.Image     => EntryType.Image,
        _                           => EntryType.Unspecified,
    };
}
