using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Ixdalor.Features.Transfers;

/// <summary>
/// The source of truth for transfer UI. Every view — the snackbar and the
/// activity panel — observes the same collection, so the two can't drift.
/// </summary>
public sealed partial class TransferStore : ObservableObject
{
    public ObservableCollection<TransferOperation> Operations { get; } = [];

    public event Action? SnackbarInvalidated;

    // Operations the user has dismissed from the snackbar this run. The op stays
    // in Operations (still visible in the activity panel, still counted by
    // InFlightCount), but CurrentSnackbarOperation skips it.
    private readonly HashSet<Guid> _hiddenFromSnackbar = [];

    /// <summary>
    /// The operation the snackbar should render: the newest one the user has
    /// not dismissed this run. <see cref="Operations"/> is newest-first, so
    /// once it is dismissed this advances to the next one in the list.
    /// </summary>
    public TransferOperation? CurrentSnackbarOperation
        => Operations.FirstOrDefault(op => !_hiddenFromSnackbar.Contains(op.Id));

    /// <summary>
    /// Removes an operation from the snackbar for the rest of this app run,
    /// then tells the snackbar to refresh. The job keeps running in the
    /// background (and stays visible in the activity panel); only its
    /// floating-pill presence is revoked.
    /// </summary>
    public void HideFromSnackbar(Guid id)
    {
        // A repeated hide of the same id raises nothing, avoiding a redundant refresh.
        if (_hiddenFromSnackbar.Add(id))
            SnackbarInvalidated?.Invoke();
    }

    private int _inFlightCount;

    public int InFlightCount
    {
        get => _inFlightCount;
        private set => SetProperty(ref _inFlightCount, value);
    }

    public TransferOperation Register(TransferKind kind, TransferVerb verb, int fileCount)
    {
        var operation = new TransferOperation(kind, verb, fileCount);
        operation.PropertyChanged += OnOperationChanged;
        // Inserting at the front keeps Operations newest-first, which CurrentSnackbarOperation
        // depends on.
        Operations.Insert(0, operation);
        RecomputeInFlight();
        return operation;
    }

    public void Clear()
    {
        // Handlers are detached before clearing so cleared operations can no longer trigger
        // in-flight recounts.
        foreach (var op in Operations) op.PropertyChanged -= OnOperationChanged;
        Operations.Clear();
        // Hidden ids are dropped with the operations they referred to.
        _hiddenFromSnackbar.Clear();
        InFlightCount = 0;
        SnackbarInvalidated?.Invoke();
    }

    /// <summary>
    /// Mutate an operation by id. Raises its change notifications, which the
    /// snackbar and activity panel both pick up.
    /// </summary>
    public void Update(Guid id, Action<TransferOperation> mutate)
    {
        foreach (var op in Operations)
        {
            if (op.Id != id) continue;
            // Only the first matching id is mutated; an unknown id does nothing.
            mutate(op);
            return;
        }
    }

    private void OnOperationChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a phase change can alter the in-flight count, so other progress ticks skip the
        // recount.
        if (e.PropertyName == nameof(TransferOperation.Phase))
            RecomputeInFlight();
    }

    private void RecomputeInFlight()
    {
        int inFlight = 0;
        // Full recount instead of increment/decrement, so the count can't drift after missed or
        // repeated phase changes.
        foreach (var op in Operations)
            if (op.Phase is TransferPhase.Initiating or TransferPhase.Active) inFlight++;
        InFlightCount = inFlight;
    }
}
