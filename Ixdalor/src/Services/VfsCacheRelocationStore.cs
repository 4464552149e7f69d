/*
 * Holds the most recent cache relocation snapshot and derives progress, running and failure flags,
 * and a status sentence from it. Apply replaces Current through the generated setter, which
 * notifies every derived property listed on it so bound views update together. A null snapshot
 * reads as Idle with no destination. A log line is written on each state change, including the
 * first snapshot.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Entity.Agent.V1;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;

namespace Ixdalor.Services;

public sealed partial class VfsCacheRelocationStore : ObservableObject 
{
    private const string LogCategory = "VfsCacheRelocationStore";

    /// <summary>
    /// Each computed property that reads Current must appear here, or it will not refresh when
    /// Apply runs.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(State))]
    [NotifyPropertyChangedFor(nameof(Destination))]
    [NotifyPropertyChangedFor(nameof(IsRunning))]
    [NotifyPropertyChangedFor(nameof(DidFail))]
    [NotifyPropertyChangedFor(nameof(Fraction))]
    [NotifyPropertyChangedFor(nameof(Summary))]
    public partial VfsCacheRelocation? Current { get; private set; }

    public VfsCacheRelocationState State => Current?.State ?? VfsCacheRelocationState.Idle;
    public string Destination => Current?.Destination ?? string.Empty;
    /// <summary>
    /// Only the three in-progress states count as running; Idle and Failed do not.
    /// </summary>
    public bool IsRunning => State is VfsCacheRelocationState.Preparing or VfsCacheRelocationState.Copying or VfsCacheRelocationState.Finalizing;
    public bool DidFail => State == VfsCacheRelocationState.Failed;
    /// <summary>
    /// Set only while copying with a positive total, clamped to 1: 750 of 1000 gives 0.75, 1200 of
    /// 1000 gives 1. A total of 0 gives null rather than dividing by zero.
    /// </summary>
    public double? Fraction => State == VfsCacheRelocationState.Copying && Current is { BytesTotal: > 0 } relocation
        ? Math.Min(1, (double)relocation.BytesCopied / relocation.BytesTotal)
        : null;

    public string Summary => State switch
    {
        VfsCacheRelocationState.Preparing => "Preparing to move your cache…",
        VfsCacheRelocationState.Copying => CopyingSummary,
        VfsCacheRelocationState.Finalizing => "Finishing up…",
        VfsCacheRelocationState.Failed => FailureSummary,
        _ => string.Empty,
    };

    private string CopyingSummary
    {
        get
        {
            // With no positive total there are no figures to show, so generic text is used.
            if (Current is not { BytesTotal: > 0 } relocation)
                return "Moving your cache…";
            var copiedText = StorageSize.FormatPrecise(relocation.BytesCopied);
            var totalText = StorageSize.FormatPrecise(relocation.BytesTotal);
            return $"Moving your cache — {copiedText} of {totalText}.";
        }
    }

    private string FailureSummary
    {
        get
        {
            // A missing snapshot or failure value falls through to the generic message.
            var reason = Current?.Failure ?? VfsCacheRelocationFailure.Unspecified;
            return reason switch
            {
                VfsCacheRelocationFailure.NotEnoughSpace => "There isn't enough room at that location. Your cache hasn't moved.",
                VfsCacheRelocationFailure.DestinationUnusable => "That location couldn't be prepared. Your cache hasn't moved.",
                VfsCacheRelocationFailure.CopyFailed => "The move stopped partway — the drive may have disconnected. Your cache hasn't moved.",
                VfsCacheRelocationFailure.StoreUnusable => "The cache couldn't be opened at that location. Your cache hasn't moved.",
                _ => "The cache couldn't be moved. Your cache hasn't moved.",
            };
        }
    }

    public void Apply(VfsCacheRelocation relocation)
    {
        // previous is null before the first snapshot, so the first Apply always logs.
        var previous = Current?.State;
        Current = relocation;
        if (previous != relocation.State)
            IxdalorLog.Info(LogCategory, $"vfs cache relocation: {previous} -> {relocation.State} destination={relocation.Destination}");
    }
}
