using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Core.Logging;
using Ixdalor.GraphQL;
using Ixdalor.Services;

namespace Ixdalor.Features.Transfers;

/// <summary>
/// Owns the tray's in-flight transfer lifecycle — the polling loop that
/// keeps the badge count fresh and the cap-of-5 state the destination
/// picker reads to disable Transfer. Exposes Start()/Stop()/Kick() and an
/// InFlightCount observable.
/// </summary>
public sealed partial class InFlightTransfersStore : ObservableObject
{
    private const string LogCategory = "InFlightTransfersStore";
    /// <summary>
    /// Count-based ceiling; IsCapped is true at 5 or more queued plus running jobs.
    /// </summary>
    private const int Cap = 5;
    private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(10);

    private CancellationTokenSource? _loopCts;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsCapped))]
    public partial int InFlightCount { get; private set; }

    /// <summary>
    /// True when <see cref="InFlightCount"/> has hit the client-side cap,
    /// so a destination picker can disable its Transfer button without
    /// re-deriving the cap domain constant.
    /// </summary>
    public bool IsCapped => InFlightCount >= Cap;

    public void Start()
    {
        // Start is idempotent while a loop is running; a second call would otherwise start a
        // parallel poller.
        if (_loopCts is not null)
        {
            return;
        }

        _loopCts = new CancellationTokenSource();
        _ = PollLoopAsync(_loopCts.Token);
    }

    public void Stop()
    {
        _loopCts?.Cancel();
        // Nulled so a later Start creates a fresh loop. The cancelled token ends the old loop at
        // its next delay.
        _loopCts = null;
        // Cleared on stop so the badge and IsCapped do not show a stale count while nothing is
        // polling.
        InFlightCount = 0;
    }

    /// <summary>
    /// Immediate out-of-cycle refresh, used right after enqueue or cancel so
    /// the badge reflects the change without waiting for the next tick.
    /// </summary>
    public void Kick()
    {
        // Fire-and-forget; RefreshAsync catches its own exceptions, so the discarded task never
        // faults.
        _ = RefreshAsync();
    }

    private async Task PollLoopAsync(CancellationToken ct)
    {
        while (!ct.IsCancellationRequested)
        {
            // Refreshes before the first delay, so the badge fills in as soon as Start runs rather
            // than 10 seconds later.
            await RefreshAsync();
            try
            {
                await Task.Delay(PollInterval, ct);
            }
            catch (OperationCanceledException)
            {
                // Cancellation during the delay ends the loop at once instead of running one more
                // refresh.
                break;
            }
        }
    }

    private async Task RefreshAsync()
    {
        try
        {
            var result = await IxdalorGraphQL.Client.InFlightJobsBadge.ExecuteAsync();
            if (result.Errors is { Count: > 0 } errors)
            {
                IxdalorLog.Warn(
                    LogCategory,
                    $"Badge query failed: {errors[0].Message}");
                // On a query error the previous count is kept rather than reset, so a transient
                // failure does not clear the badge.
                return;
            }

            // Only queued and running jobs count toward the badge and cap. Finished or failed jobs
            // in the same page are ignored.
            InFlightCount = result.Data!.Me.Jobs.Edges
                .Count(e => e.Status == JobStatus.Pending || e.Status == JobStatus.Running);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Badge refresh raised: {ex.Message}");
        }
    }
}
