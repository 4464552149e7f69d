using CommunityToolkit.Mvvm.ComponentModel;

namespace Ixdalor.Features.Transfers;

/// <summary>
/// One in-flight (or just-finished) transfer as the UI sees it. The pump fills
/// in byte-level progress as it streams; the snackbar and panel both render
/// straight off these properties. Terminal states linger in the store for a
/// beat so the user can see "Complete" instead of the row vanishing mid-pixel.
/// </summary>
public sealed partial class TransferOperation : ObservableObject
{
    public TransferOperation(TransferKind kind, TransferVerb verb, int fileCount)
    {
        Kind = kind;
        Verb = verb;
        FileCount = fileCount;
        Id = Guid.NewGuid();
        StartedAt = DateTimeOffset.Now;
    }

    public Guid Id { get; }
    public TransferVerb Verb { get; }
    public int FileCount { get; }
    public DateTimeOffset StartedAt { get; }
    public TransferKind Kind { get; set; }
    /// <summary>
    /// The host-side job executing this transfer (<c>JobClient</c>), so the UI
    /// can link to it. <c>null</c> on legacy / LAN stacks — there's no job
    /// concept to link to outside the new host's.
    /// </summary>
    public Guid? JobId { get; set; }
    /// <summary>
    /// Agent whose filesystem currently holds the files being transferred —
    /// the local app until a drop query confirms otherwise.
    /// </summary>
    public Guid? SourceAgentId { get; set; }
    /// <summary>
    /// Agent the data is being pushed toward: the intra-device target before a
    /// copy starts, the lagging leg during one. Never the handoff relay — that
    /// isn't a real destination, and it decides whether the pill claims "via
    /// relay".
    /// </summary>
    public Guid? DestinationAgentId { get; set; }

    [ObservableProperty]
    private long? _totalBytes;

    // Recompute-derived view strings (StatusText/HasMeta/...) re-read these
    // observables' getters on every change. That's just the existing, cheap
    // per-tick cost — not a regression hook.
    [ObservableProperty]
    private TransferPhase _phase = TransferPhase.Initiating;

    [ObservableProperty]
    private double? _percent;

    // Estimated time remaining, computed app-side from the pump's averaged
    // bytes-per-second (see TransferPump.SpeedWindow). null while there's no
    // rate to divide by yet (initial "Calculating…" window, or stalled).
    [ObservableProperty]
    private int? _secondsRemaining;

    [ObservableProperty]
    private string? _failureReason;

    /// <summary>
    /// Every derived property below reads these observables, so any change must re-announce all of
    /// them or bound text goes stale.
    /// </summary>
    partial void OnTotalBytesChanged(long? value) => NotifyProjections();
    partial void OnPhaseChanged(TransferPhase value) => NotifyProjections();
    partial void OnPercentChanged(double? value) => NotifyProjections();
    partial void OnSecondsRemainingChanged(int? value) => NotifyProjections();
    partial void OnFailureReasonChanged(string? value) => NotifyProjections();

    public string Title => Phase switch
    {
        TransferPhase.Initiating or TransferPhase.Active =>
            (Verb == TransferVerb.Move ? "Moving " : "Copying ") + ItemCount,
        TransferPhase.Completed => (Verb == TransferVerb.Move ? "Moved " : "Copied ") + ItemCount,
        TransferPhase.Failed => "Transfer failed",
        TransferPhase.Cancelled => "Transfer cancelled",
        _ => ItemCount,
    };

    public string StatusText => Phase switch
    {
        TransferPhase.Failed => FailureReason ?? "Something went wrong.",
        TransferPhase.Completed => "Complete",
        TransferPhase.Cancelled => "Cancelled",
        TransferPhase.Active when Percent is { } p => $"{(int)Math.Round(p * 100)}%",
        _ => "Preparing…",
    };

    public bool ShowProgress => Phase is TransferPhase.Initiating or TransferPhase.Active;
    /// <summary>
    /// Spinning bar only while progress is shown and no fraction is known yet; a terminal phase is
    /// never indeterminate.
    /// </summary>
    public bool IsIndeterminate => ShowProgress && Percent is null;
    /// <summary>
    /// Scales the fraction to the bar's 0–100 range, e.g. 0.25 becomes 25; unknown reads as 0.
    /// </summary>
    public double ProgressValue => (Percent ?? 0) * 100;
    public bool CanCancel => Phase is TransferPhase.Initiating or TransferPhase.Active;

    private string ItemCount => FileCount == 1 ? "1 item" : $"{FileCount} items";

    public bool IsTerminal => Phase is TransferPhase.Completed or TransferPhase.Failed or TransferPhase.Cancelled;

    public string SnackbarTitle => (Phase switch
    {
        TransferPhase.Completed => Verb == TransferVerb.Move ? "Moved" : "Copied",
        TransferPhase.Failed => "Failed",
        TransferPhase.Cancelled => "Cancelled",
        _ => Verb == TransferVerb.Move ? "Moving" : "Copying",
    }) + " " + ItemCount;

    /// <summary>
    /// Size is hidden once the transfer ends and when the total is unknown, zero or negative.
    /// </summary>
    public string? SizeText => IsTerminal || TotalBytes is not > 0 ? null : TransferFormat.Bytes(TotalBytes!.Value);
    public bool HasSize => SizeText is not null;

    public string? MetaText => Phase switch
    {
        TransferPhase.Initiating => "Initiating…",
        TransferPhase.Active when Percent is { } p => $"{(int)(p * 100)}% · {FormatTimeRemaining(SecondsRemaining)}",
        TransferPhase.Active => "Calculating…",
        _ => null,
    };
    public bool HasMeta => MetaText is not null;

    private static string FormatTimeRemaining(int? seconds)
    {
        // Null, zero and negative all mean no usable estimate yet.
        if (seconds is not > 0) return "calculating…";
        if (seconds < 60) return $"{seconds}s remaining";
        var minutes = seconds.Value / 60;
        if (minutes < 60) return $"{minutes}m remaining";
        var hours = minutes / 60;
        var mins = minutes % 60;
        // Whole minutes are dropped from below an hour: 3725 s gives 62 minutes, shown as "1h 2m
        // remaining"; 7200 s gives "2h remaining".
        return mins == 0 ? $"{hours}h remaining" : $"{hours}h {mins}m remaining";
    }

    /// <summary>
    /// Any new derived property must be added here as well, or its bindings never update.
    /// </summary>
    private void NotifyProjections()
    {
        OnPropertyChanged(nameof(Title));
        OnPropertyChanged(nameof(StatusText));
        OnPropertyChanged(nameof(ShowProgress));
        OnPropertyChanged(nameof(IsIndeterminate));
        OnPropertyChanged(nameof(ProgressValue));
        OnPropertyChanged(nameof(CanCancel));
        OnPropertyChanged(nameof(IsTerminal));
        OnPropertyChanged(nameof(SnackbarTitle));
        OnPropertyChanged(nameof(SizeText));
        OnPropertyChanged(nameof(HasSize));
        OnPropertyChanged(nameof(MetaText));
        OnPropertyChanged(nameof(HasMeta));
    }
}
