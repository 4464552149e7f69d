using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.GraphQL;
using Ixdalor.Services;

namespace Ixdalor.Features.Transfers;

/// <summary>
/// Backs the tray flyout's destination picker. Mirrors the web transfer
/// page's two-level browse model: a list of computers (this one plus
/// every online agent in the fabric), then one computer's shared-folder
/// roots, then any directory's children. Every level is one existing
/// GraphQL query — no new resolvers — and every row it surfaces already
/// carries the fabric-global Sri the destination phase addresses it by,
/// so confirming a pick needs no matching step.
/// </summary>
public sealed partial class DestinationPickerViewModel : ObservableObject
{
    private const string LogCategory = "DestinationPicker";
    private const string ComputerGlyph = "\uE977";
    private const string FolderGlyph = "\uE8B7";

    private readonly Guid? _localAgentId;
    private readonly string _thisComputerName;
    /// <summary>
    /// Each entry restores the level being left. A computer entry always reloads the computer list;
    /// a folder entry replays a snapshot taken just before descending.
    /// </summary>
    private readonly Stack<Func<Task>> _back = new();
    private int _generation;

    public DestinationPickerViewModel(Guid? localAgentId, string thisComputerName)
    {
        _localAgentId = localAgentId;
        _thisComputerName = thisComputerName;
        // Starts in Loading so the view has a state to bind to before the first LoadAsync
        // completes.
        State = LoadState<IReadOnlyList<PickerRow>>.Loading();
    }

    [ObservableProperty]
    public partial LoadState<IReadOnlyList<PickerRow>> State { get; private set; }

    [ObservableProperty]
    public partial string Breadcrumb { get; private set; } = "Computers";

    /// <summary>
    /// The Sri of the directory being browsed, or null while the listing
    /// holds computers or shared-folder roots (which are not destinations
    /// themselves). Confirming a pick is enabled while this is set and
    /// <see cref="IsCapped"/> is not.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanTransfer))]
    public partial string? CurrentDestinationSri { get; private set; }

    /// <summary>The in-flight store's cap, read when the picker opens: at the cap Transfer stays disabled.</summary>
    public bool IsCapped { get; init; }

    public bool CanTransfer => CurrentDestinationSri is not null && !IsCapped;
    public bool CanGoBack => _back.Count > 0;

    /// <summary>Resets to the computer list; called each time the flyout opens.</summary>
    public Task LoadAsync() => LoadComputersAsync();

    public async Task LoadComputersAsync()
    {
        // Entering the computer list is a root. Any earlier navigation history is dropped, so back
        // from here is never possible.
        _back.Clear();
        _generation++;
        Breadcrumb = "Computers";
        CurrentDestinationSri = null;
        OnPropertyChanged(nameof(CanGoBack));
        State = LoadState<IReadOnlyList<PickerRow>>.Loading();
        try
        {
            var result = await IxdalorGraphQL.Client.Agents.ExecuteAsync();
            if (result.Errors is { Count: > 0 } errors)
            {
                Fail(errors[0].Message);
                return;
            }

            var rows = new List<PickerRow>();
            // Listed only when a local agent id is known. Without one the list holds just the
            // fabric's agents.
            if (_localAgentId is Guid localId)
            {
                rows.Add(new PickerRow
                {
                    Name = _thisComputerName,
                    Glyph = ComputerGlyph,
                    IsComputer = true,
                    AgentId = localId,
                });
            }

            foreach (var agent in result.Data!.Me.Agents)
            {
                // This computer is already listed first (and resolves
                // through the desktop's own token); showing it again
                // under its registry name would be a dead row.
                if (_localAgentId is Guid id && agent.Id == id)
                {
                    continue;
                }

                // Offline agents still get a row so the user sees them, but it is disabled and
                // EnterAsync ignores it.
                var displayName = agent.DisplayName.Trim();
                rows.Add(new PickerRow
                {
                    Name = agent.Online ? displayName : $"{displayName} (offline)",
                    Glyph = ComputerGlyph,
                    IsComputer = true,
                    AgentId = agent.Id,
                    IsEnabled = agent.Online,
                });
            }

            State = LoadState<IReadOnlyList<PickerRow>>.Success(rows);
        }
        catch (Exception ex)
        {
            Fail(ex.Message);
        }
    }

    public async Task EnterAsync(PickerRow row)
    {
        // Disabled rows (offline computers) are not browsable; the call is a no-op and leaves the
        // back stack untouched.
        if (!row.IsEnabled)
        {
            return;
        }

        if (row.IsComputer)
        {
            // Back from a computer's shared folders refetches the computer list rather than
            // restoring a snapshot. That call also clears the stack.
            _back.Push(LoadComputersAsync);
            await LoadSharedFoldersAsync(row.AgentId, row.Name);
        }
        else if (row.Path is { } path && row.Sri is { } sri)
        {
            // Captured before LoadChildrenAsync overwrites Breadcrumb, destination and State, so
            // the snapshot holds the level being left.
            _back.Push(CaptureCurrentListing());
            await LoadChildrenAsync(row.AgentId, path, sri, row.Name);
        }
    }

    public async Task GoBackAsync()
    {
        if (_back.Count == 0)
        {
            return;
        }

        // Popped before invoking, so an entry that calls LoadComputersAsync (which clears the
        // stack) leaves it empty, not holding a stale entry.
        _generation++;
        await _back.Pop()();
        OnPropertyChanged(nameof(CanGoBack));
    }

    private async Task LoadSharedFoldersAsync(Guid agentId, string computerName)
    {
        var generation = ++_generation;
        Breadcrumb = computerName;
        CurrentDestinationSri = null;
        // CanGoBack is computed from the stack, which changes without a property setter, so it is
        // raised by hand.
        OnPropertyChanged(nameof(CanGoBack));
        State = LoadState<IReadOnlyList<PickerRow>>.Loading();
        try
        {
            var result = await IxdalorGraphQL.Client.AgentNav.ExecuteAsync(agentId);
            if (generation != _generation)
            {
                return;
            }

            if (result.Errors is { Count: > 0 } errors)
            {
                Fail(errors[0].Message);
                return;
            }

            // Only folder entries that resolved successfully become rows. Others are not offered
            // as browse targets.
            var rows = result.Data!.Agent.FolderEntries
                .Where(entry => entry.Status == FolderEntryStatus.Success)
                .OrderBy(entry => entry.DisplayName, StringComparer.OrdinalIgnoreCase)
                .Select(entry => new PickerRow
                {
                    Name = entry.DisplayName,
                    Glyph = FolderGlyph,
                    AgentId = agentId,
                    Path = entry.Path,
                    Sri = entry.Id,
                })
                .ToList();
            State = LoadState<IReadOnlyList<PickerRow>>.Success(rows);
        }
        catch (Exception ex)
        {
            if (generation == _generation)
            {
                Fail(ex.Message);
            }
        }
    }

    private async Task LoadChildrenAsync(Guid agentId, string path, string sri, string folderName)
    {
        var generation = ++_generation;
        Breadcrumb = folderName;
        // Set before the fetch, so the folder itself is a valid destination even if listing its
        // children fails or is empty.
        CurrentDestinationSri = sri;
        OnPropertyChanged(nameof(CanGoBack));
        State = LoadState<IReadOnlyList<PickerRow>>.Loading();
        try
        {
            var result = await IxdalorGraphQL.Client.FolderChildren.ExecuteAsync(agentId, path, null, null, null);
            if (generation != _generation)
            {
                return;
            }

            if (result.Errors is { Count: > 0 } errors)
            {
                Fail(errors[0].Message);
                return;
            }

            // Files are dropped. Only directories can be entered or chosen as destinations.
            var rows = result.Data!.Entry.Children.Edges
                .Where(edge => edge.EntryType == Ixdalor.GraphQL.EntryType.Directory)
                .Select(edge => new PickerRow
                {
                    Name = edge.DisplayName,
                    Glyph = FolderGlyph,
                    AgentId = agentId,
                    Path = edge.FullPath,
                    Sri = edge.Sri,
                })
                .ToList();
            State = LoadState<IReadOnlyList<PickerRow>>.Success(rows);
        }
        catch (Exception ex)
        {
            if (generation == _generation)
            {
                Fail(ex.Message);
            }
        }
    }

    // What back needs from the level being left: its header, destination
    // and rows. When that level was an agent or a shared-folder root the
    // captured destination is null, so the back stack is a chain of
    // snapshots rather than a chain of fetch re-dispatches.
    private Func<Task> CaptureCurrentListing()
    {
        var sri = CurrentDestinationSri;
        var crumb = Breadcrumb;
        // Data may be null if the level being left never loaded; the restore then keeps whatever
        // State is current.
        var rows = State.Data;
        return () =>
        {
            Breadcrumb = crumb;
            CurrentDestinationSri = sri;
            if (rows is not null)
            {
                State = LoadState<IReadOnlyList<PickerRow>>.Success(rows);
            }

            return Task.CompletedTask;
        };
    }

    private void Fail(string message)
    {
        IxdalorLog.Warn(LogCategory, $"Picker load failed: {message}");
        // Keeps the last loaded rows alongside the error, so the view can go on showing them.
        State = LoadState<IReadOnlyList<PickerRow>>.Failure(message, State.Data);
    }
}
