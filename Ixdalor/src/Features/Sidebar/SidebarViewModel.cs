using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Entity.Agent.V1;
using Ixdalor.GraphQL;
using Ixdalor.Services;

namespace Ixdalor.Features.Sidebar;

/// <summary>
/// The sidebar's state: this computer's shared folders, and the user's other computers split into
/// My Devices (computers the user registered) and Shared with Me, filtered by presence. Computer
/// rows keep their <see cref="ComputerViewModel"/> across reloads, so the view's row cache and a
/// row's expanded folders survive a refresh.
/// </summary>
public sealed partial class SidebarViewModel : ObservableObject
{
    private const string LogCategory = nameof(SidebarViewModel);

    private HelperClient? _client;
    private readonly Dictionary<Guid, ComputerViewModel> _computers = new();
    private IReadOnlyList<ComputerViewModel> _myDevices = [];
    private IReadOnlyList<ComputerViewModel> _sharedWithMe = [];

    /// <summary>This computer's name: its agent's registered name once the agents list has it.</summary>
    [ObservableProperty]
    public partial string MachineName { get; private set; } = Environment.MachineName;

    /// <summary>The name another of the user's computers shares with this one, or null.</summary>
    [ObservableProperty]
    public partial string? MachineNameConflict { get; private set; }

    /// <summary>This computer's agent id, as the helper reports it.</summary>
    public Guid? LocalAgentId { get; private set; }

    /// <summary>This computer's shared folders, in the helper's order.</summary>
    public ObservableCollection<SidebarItem> LocalFolders { get; } = new();

    /// <summary>False until the helper has answered once, so an empty list is not shown as "no folders" early.</summary>
    [ObservableProperty]
    public partial bool LocalFoldersLoaded { get; private set; }

    /// <summary>The load of the user's other computers; its data is every row of both sections.</summary>
    [ObservableProperty]
    public partial LoadState<IReadOnlyList<ComputerViewModel>> AgentsState { get; private set; } =
        LoadState<IReadOnlyList<ComputerViewModel>>.Loading();

    [ObservableProperty]
    public partial DevicePresenceFilter PresenceFilter { get; set; }

    /// <summary>Raised after each agents load with the ids of the listed computers.</summary>
    public event Action<IReadOnlyList<string>>? RosterLoaded;

    public IEnumerable<ComputerViewModel> VisibleMyDevices => Filter(_myDevices);

    public IEnumerable<ComputerViewModel> VisibleSharedWithMe => Filter(_sharedWithMe);

    /// <summary>The user's own computers, this one included, whatever the filter shows.</summary>
    public int OwnComputerCount => _myDevices.Count + 1;

    public SidebarEmptyState? MyDevicesEmptyState => EmptyState(_myDevices, new SidebarEmptyState.NoOtherDevices());

    public SidebarEmptyState? SharedWithMeEmptyState => EmptyState(_sharedWithMe, new SidebarEmptyState.NothingSharedWithMe());

    /// <summary>The peers the connection monitor probes: every listed computer with a node id.</summary>
    public Func<DeviceConnectionRoster> ConnectionRoster => () => new DeviceConnectionRoster(
        MachineName,
        _computers.Values
            .Where(c => !string.IsNullOrEmpty(c.NodeId))
            .Select(c => (c.Id, c.NodeId, c.Name))
            .ToList());

    partial void OnPresenceFilterChanged(DevicePresenceFilter value) => RaiseSections();

    /// <summary>First load for a signed-in helper; later calls with the same client do nothing.</summary>
    public async Task EnsureLoadedAsync(HelperClient client, string? localAgentId)
    {
        LocalAgentId = Guid.TryParse(localAgentId, out var id) ? id : null;
        if (ReferenceEquals(_client, client))
        {
            return;
        }
        _client = client;
        await Task.WhenAll(RefreshLocalAsync(client), LoadAgentsAsync());
    }

    /// <summary>Reloads this computer's folders, the computers, and the folders of rows already loaded.</summary>
    public async Task RefreshAllAsync(HelperClient client)
    {
        await Task.WhenAll(RefreshLocalAsync(client), LoadAgentsAsync());
        await Task.WhenAll(_computers.Values.Where(c => c.State.Data is not null).Select(c => c.LoadAsync()));
    }

    /// <summary>Reads this computer's shared folders from the helper; a folder no longer on disk becomes a missing row.</summary>
    public async Task RefreshLocalAsync(HelperClient client)
    {
        try
        {
            var paths = await client.GetSharedFoldersAsync();
            LocalFolders.Clear();
            foreach (var path in paths)
            {
                LocalFolders.Add(LocalFolderItem(path, Directory.Exists(path)));
            }
            LocalFoldersLoaded = true;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Loading the shared folders failed: {ex.Message}");
        }
    }

    /// <summary>Fetches the user's computers; stale rows stay up while it runs and after it fails.</summary>
    public async Task LoadAgentsAsync()
    {
        var stale = AgentsState.Data;
        AgentsState = stale is null
            ? LoadState<IReadOnlyList<ComputerViewModel>>.Loading()
            : LoadState<IReadOnlyList<ComputerViewModel>>.Refetching(stale);
        try
        {
            var result = await IxdalorGraphQL.Client.Agents.ExecuteAsync();
            if (result.Errors is { Count: > 0 } errors)
            {
                FailAgents(errors[0].Message);
                return;
            }
            ApplyAgents(result.Data!.Me);
        }
        catch (Exception ex)
        {
            FailAgents(ex.Message);
        }
    }

    /// <summary>
    /// Takes an agents answer: this computer's entry names the local section, the user's own other
    /// computers go to My Devices and the rest to Shared with Me, each by name.
    /// </summary>
    internal void ApplyAgents(IAgents_Me me)
    {
        var listed = new HashSet<Guid>();
        var mine = new List<ComputerViewModel>();
        var shared = new List<ComputerViewModel>();
        foreach (var agent in me.Agents)
        {
            if (agent.Id == LocalAgentId)
            {
                MachineName = agent.DisplayName.Trim();
                continue;
            }
            listed.Add(agent.Id);
            if (_computers.TryGetValue(agent.Id, out var computer))
            {
                computer.Update(agent);
            }
            else
            {
                computer = new ComputerViewModel(agent);
                _computers[agent.Id] = computer;
            }
            (agent.CreatorId == me.Id ? mine : shared).Add(computer);
        }
        foreach (var gone in _computers.Keys.Where(id => !listed.Contains(id)).ToList())
        {
            _computers.Remove(gone);
        }

        _myDevices = mine.OrderBy(c => c.Name, StringComparer.CurrentCultureIgnoreCase).ToList();
        _sharedWithMe = shared.OrderBy(c => c.Name, StringComparer.CurrentCultureIgnoreCase).ToList();
        MarkNameConflicts();
        AgentsState = LoadState<IReadOnlyList<ComputerViewModel>>.Success(_myDevices.Concat(_sharedWithMe).ToList());
        RaiseSections();
        RosterLoaded?.Invoke(_computers.Keys.Select(id => id.ToString()).ToList());
    }

    /// <summary>Retries what failed, e.g. after the sign-in token was renewed.</summary>
    public Task RefreshFailedAsync()
    {
        var retries = _computers.Values
            .Where(c => c.State.Phase == LoadPhase.Failure)
            .Select(c => c.LoadAsync())
            .ToList();
        if (AgentsState.Phase == LoadPhase.Failure)
        {
            retries.Add(LoadAgentsAsync());
        }
        return Task.WhenAll(retries);
    }

    /// <summary>Forgets everything of the signed-out account.</summary>
    public void Reset()
    {
        _client = null;
        LocalAgentId = null;
        _computers.Clear();
        _myDevices = [];
        _sharedWithMe = [];
        LocalFolders.Clear();
        LocalFoldersLoaded = false;
        MachineName = Environment.MachineName;
        MachineNameConflict = null;
        AgentsState = LoadState<IReadOnlyList<ComputerViewModel>>.Loading();
        RaiseSections();
    }

    /// <summary>The empty-state card's action: show offline computers again.</summary>
    public void ShowOffline() => PresenceFilter = DevicePresenceFilter.All;

    public void UpdateNodeId(Guid agentId, string nodeId)
    {
        if (_computers.TryGetValue(agentId, out var computer))
        {
            computer.UpdateNodeId(nodeId);
            RaiseSections();
        }
    }

    /// <summary>A presence push: flips the row and refilters; an unknown computer reloads the list.</summary>
    public void UpdatePresence(Guid agentId, bool online, string nodeId)
    {
        if (_computers.TryGetValue(agentId, out var computer))
        {
            computer.UpdatePresence(online, nodeId);
            RaiseSections();
        }
        else if (agentId != LocalAgentId && AgentsState.Data is not null)
        {
            _ = LoadAgentsAsync();
        }
    }

    /// <summary>A computer's shared folders changed: reload that row's folders, or this computer's.</summary>
    public Task SharedFoldersChangedAsync(string agentId)
    {
        if (!Guid.TryParse(agentId, out var id))
        {
            return Task.CompletedTask;
        }
        if (id == LocalAgentId)
        {
            return _client is { } client ? RefreshLocalAsync(client) : Task.CompletedTask;
        }
        return _computers.TryGetValue(id, out var computer) && computer.State.Data is not null
            ? computer.LoadAsync()
            : Task.CompletedTask;
    }

    /// <summary>The user gained, lost or changed access to a computer: reload the list, and the row's folders.</summary>
    public async Task AccessChangedAsync(string agentId, AccessChange change)
    {
        await LoadAgentsAsync();
        if (change == AccessChange.RoleChanged && Guid.TryParse(agentId, out var id) &&
            _computers.TryGetValue(id, out var computer) && computer.State.Data is not null)
        {
            await computer.LoadAsync();
        }
    }

    /// <summary>The computer's current node id, or null when it is not listed.</summary>
    public string? ResolveNodeId(Guid agentId) =>
        _computers.TryGetValue(agentId, out var computer) && !string.IsNullOrEmpty(computer.NodeId)
            ? computer.NodeId
            : null;

    public string? ResolveName(Guid agentId) =>
        agentId == LocalAgentId ? MachineName
        : _computers.TryGetValue(agentId, out var computer) ? computer.Name
        : null;

    /// <summary>Whether the computer is online; null when the sidebar does not know it.</summary>
    public bool? ResolveIsOnline(Guid agentId) =>
        agentId == LocalAgentId ? true
        : _computers.TryGetValue(agentId, out var computer) ? computer.IsOnline
        : null;

    private IEnumerable<ComputerViewModel> Filter(IReadOnlyList<ComputerViewModel> computers) =>
        PresenceFilter == DevicePresenceFilter.OnlineOnly ? computers.Where(c => c.IsOnline) : computers;

    // No card before the first answer: the status row speaks for the section then.
    private SidebarEmptyState? EmptyState(IReadOnlyList<ComputerViewModel> section, SidebarEmptyState none)
    {
        if (AgentsState.Data is null)
        {
            return null;
        }
        if (section.Count == 0)
        {
            return none;
        }
        return Filter(section).Any() ? null : new SidebarEmptyState.AllOffline(section.Count);
    }

    // Two of the user's own computers, or one of them and this computer, under one name.
    private void MarkNameConflicts()
    {
        var comparer = StringComparer.CurrentCultureIgnoreCase;
        foreach (var computer in _myDevices)
        {
            computer.IsNameConflict =
                comparer.Equals(computer.Name, MachineName) ||
                _myDevices.Any(other => !ReferenceEquals(other, computer) && comparer.Equals(other.Name, computer.Name));
        }
        MachineNameConflict = _myDevices.FirstOrDefault(c => comparer.Equals(c.Name, MachineName))?.Name;
    }

    private void RaiseSections()
    {
        OnPropertyChanged(nameof(VisibleMyDevices));
        OnPropertyChanged(nameof(VisibleSharedWithMe));
        OnPropertyChanged(nameof(MyDevicesEmptyState));
        OnPropertyChanged(nameof(SharedWithMeEmptyState));
    }

    private void FailAgents(string message)
    {
        IxdalorLog.Warn(LogCategory, $"Loading the computers failed: {message}");
        AgentsState = LoadState<IReadOnlyList<ComputerViewModel>>.Failure(message, AgentsState.Data);
    }

    private SidebarItem LocalFolderItem(string path, bool exists)
    {
        var name = Path.GetFileName(path.TrimEnd('\\', '/'));
        return new SidebarItem
        {
            Name = string.IsNullOrEmpty(name) ? path : name,
            Kind = exists ? SidebarItemKind.LocalFolder : SidebarItemKind.MissingLocalFolder,
            Glyph = exists ? SidebarGlyphs.Folder : SidebarGlyphs.Warning,
            Path = path,
            AgentName = MachineName,
        };
    }
}
