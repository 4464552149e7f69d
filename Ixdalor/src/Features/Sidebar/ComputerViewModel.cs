using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.GraphQL;

namespace Ixdalor.Features.Sidebar;

/// <summary>
/// One Computers-section row — an agent with its <c>Remote Folders</c>,
/// backed by its folder listing. Folders are lazy: they are fetched through
/// the <c>AgentNav</c> query the first time the row is expanded.
/// </summary>
public sealed partial class ComputerViewModel : ObservableObject
{
    private const string LogCategory = nameof(ComputerViewModel);

    /// <summary>True while an <see cref="LoadAsync"/> fetch is in flight.</summary>
    private bool _loadInFlight;

    /// <summary>
    /// Set when <see cref="LoadAsync"/> is asked to run while an earlier fetch is
    /// still in flight; the running call loops once more after its current fetch
    /// so the new request still gets a fresh <c>AgentNav</c>.
    /// </summary>
    private bool _reloadWanted;

    /// <param name="agent">The agent this row shows.</param>
    public ComputerViewModel(IAgents_Me_Agents agent)
    {
        Id = agent.Id;
        Name = agent.DisplayName.Trim();
        IsOnline = agent.Online;
        NodeId = agent.NodeId;
        LastSeenAt = agent.LastSeenAt;
        IsMobile = agent.AgentType == AgentType.Mobile;

        // Children only load when the row is expanded.
        State = LoadState<IReadOnlyList<RemoteFolder>>.Loading();
    }

    /// <summary>The Agent's id.</summary>
    public Guid Id { get; }

    /// <summary>The display name — updated in place by <see cref="Update"/>.</summary>
    public string Name { get; private set; }

    public string NodeId { get; private set; }

    public bool IsOnline { get; private set; }

    public DateTimeOffset? LastSeenAt { get; private set; }

    public bool IsMobile { get; private set; }

    /// <summary>
    /// Re-applies an <c>agent_updated</c> push onto this row's already-loaded
    /// values (Name, IsOnline, NodeId, LastSeenAt, IsMobile).
    /// </summary>
    public void Update(IAgents_Me_Agents agent)
    {
        // Name, IsOnline, NodeId, LastSeenAt and IsMobile have private setters with no change
        // notification, so all five are raised explicitly below.
        Name = agent.DisplayName.Trim();
        IsOnline = agent.Online;
        NodeId = agent.NodeId;
        LastSeenAt = agent.LastSeenAt;
        IsMobile = agent.AgentType == AgentType.Mobile;
        OnPropertyChanged(nameof(Name));
        OnPropertyChanged(nameof(IsOnline));
        OnPropertyChanged(nameof(NodeId));
        OnPropertyChanged(nameof(LastSeenAt));
        OnPropertyChanged(nameof(IsMobile));
    }

    /// <summary>
    /// Applies a per-connection <c>node_id</c> snapshot from <c>AgentPresence</c>.
    /// A non-empty value delegates to <see cref="UpdatePresence"/> with
    /// <paramref name="online"/> = <see langword="true"/>; an empty value is
    /// ignored, leaving the row untouched.
    /// </summary>
    public void UpdateNodeId(string nodeId)
    {
        if (string.IsNullOrEmpty(nodeId))
        {
            return;
        }

        UpdatePresence(online: true, nodeId);
    }

    /// <summary>
    /// Applies an <c>AgentPresence</c> snapshot — the single path that flips
    /// <see cref="IsOnline"/>. A disconnect marks the row offline (leaving
    /// <see cref="NodeId"/> intact); a hello marks it online and, when
    /// <paramref name="nodeId"/> is non-empty, updates <see cref="NodeId"/>. An
    /// empty <paramref name="nodeId"/> on a hello leaves the existing NodeId intact
    /// rather than blanking it.
    /// </summary>
    public void UpdatePresence(bool online, string nodeId)
    {
        // The old value is captured first, because an offline push for a row already offline must
        // not re-stamp LastSeenAt or raise change events.
        var wasOnline = IsOnline;
        var changed = false;

        if (online)
        {
            if (!IsOnline)
            {
                IsOnline = true;
                changed = true;
            }

            // An empty node id never blanks a known one, and an unchanged id raises no event or
            // log line.
            if (!string.IsNullOrEmpty(nodeId) && NodeId != nodeId)
            {
                NodeId = nodeId;
                OnPropertyChanged(nameof(NodeId));
                IxdalorLog.Info(LogCategory, $"node_id updated for '{Name}' ({Id}).");
            }
        }
        else if (wasOnline)
        {
            IsOnline = false;
            // The push carries no last-seen timestamp, so stamp the disconnect now.
            LastSeenAt = DateTimeOffset.UtcNow;
            OnPropertyChanged(nameof(LastSeenAt));
            changed = true;
        }

        if (changed)
        {
            // IsOnline is raised once after both branches, so a hello that only changes NodeId
            // does not raise IsOnline.
            OnPropertyChanged(nameof(IsOnline));
            IxdalorLog.Info(LogCategory, $"presence updated for '{Name}' ({Id}) -> {(online ? "online" : "offline")} via AgentPresence.");
        }
    }

    /// <summary>The row's Remote Folders — their own load state.</summary>
    [ObservableProperty]
    public partial LoadState<IReadOnlyList<RemoteFolder>> State { get; private set; }

    /// <summary>Whether the row is expanded.</summary>
    [ObservableProperty]
    public partial bool IsExpanded { get; set; }

    /// <summary>True while the sidebar names another PC the same — drives the conflict notice.</summary>
    [ObservableProperty]
    public partial bool IsNameConflict { get; set; }

    /// <summary>
    /// Fetches the Remote Folders on first expand. A row that already holds
    /// folders returns at once.
    /// </summary>
    public Task EnsureLoadedAsync()
    {
        // A failed or refetching row with stale folders also counts as loaded here, so only a row
        // that has never held folders triggers a fetch.
        return State.Data is not null ? Task.CompletedTask : LoadAsync();
    }

    /// <summary>
    /// Runs an <c>AgentNav</c> for this agent's Remote Folders and updates
    /// <see cref="State"/>. When an earlier fetch is still in flight, sets a
    /// flag and coalesces — the running call loops once more after its current
    /// fetch.
    /// </summary>
    public async Task LoadAsync()
    {
        // A second caller returns at once without awaiting the running fetch, so its task
        // completes before the fresh folders arrive.
        if (_loadInFlight)
        {
            _reloadWanted = true;
            return;
        }

        // The flag is set before the first await, and the check and set run on the same thread, so
        // two callers cannot both start a fetch.
        _loadInFlight = true;
        try
        {
            do
            {
                // Cleared before each fetch, so a request made during the fetch triggers exactly
                // one more pass, however many requests arrive.
                _reloadWanted = false;
                await FetchFoldersAsync();
            }
            while (_reloadWanted);
        }
        finally
        {
            // Reset in finally so a throwing fetch cannot leave the row unable to ever load again.
            _loadInFlight = false;
        }
    }

    private async Task FetchFoldersAsync()
    {
        try
        {
            // Keep the stale rows under a Refetching overlay instead of blanking
            // straight to Loading.
            var existing = State.Data;
            State = existing is not null
                ? LoadState<IReadOnlyList<RemoteFolder>>.Refetching(existing)
                : LoadState<IReadOnlyList<RemoteFolder>>.Loading();

            // A direct AgentNav by agent id; the folders are then ordered by name.
            var response = await Ixdalor.Services.IxdalorGraphQL.Client.AgentNav.ExecuteAsync(Id);
            var errors = response.Errors;
            // Only the first error's message is surfaced. Stale folders are kept through Fail.
            if (errors is { Count: > 0 })
            {
                Fail(errors[0].Message);
                return;
            }

            // Case-insensitive ordering puts "apps" before "Backup" before "docs".
            var folders = response.Data.Agent.FolderEntries
                // Only readable folders belong in the tree.
                .Where(entry => entry.Status == FolderEntryStatus.Success)
                .Select(entry => new RemoteFolder(entry.DisplayName, entry.Path, Id))
                .OrderBy(folder => folder.DisplayName, StringComparer.OrdinalIgnoreCase)
                .ToList();

            State = LoadState<IReadOnlyList<RemoteFolder>>.Success(folders);
            IxdalorLog.Info(LogCategory, $"Loaded {folders.Count} folder(s) for '{Name}'.");
        }
        catch (Exception exception)
        {
            // Any exception, including a missing Data on the response, ends as a Failure state and
            // is never thrown to the caller.
            Fail(exception.Message);
        }
    }

    private void Fail(string message)
    {
        IxdalorLog.Warn(LogCategory, $"AgentNav failed for '{Name}' ({Id}): {message}");

        // Keep the stale folders under the Error badge.
        State = LoadState<IReadOnlyList<RemoteFolder>>.Failure(message, State.Data);
    }
}
