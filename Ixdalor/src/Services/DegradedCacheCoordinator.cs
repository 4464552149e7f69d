using CommunityToolkit.Mvvm.ComponentModel;
using Grpc.Core;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Metrics;

namespace Ixdalor.Services;

/// <summary>
/// The degraded-cache banner's state and actions: while the chosen cache location can't be used
/// (<see cref="VfsCacheHealthStore.IsDegraded"/>), the user can check it again or move the cache
/// elsewhere. A move is staged (<see cref="ProposeMoveAsync"/>), confirmed by the user, then
/// applied without copying: the unreachable cache is left behind.
/// </summary>
public sealed partial class DegradedCacheCoordinator : ObservableObject
{
    private const string LogCategory = "DegradedCacheCoordinator";

    /// <summary>A staged move as the confirmation dialog shows it. An empty destination is the default location.</summary>
    public sealed record Move(string Destination, string Title, string Message, string ConfirmTitle);

    private readonly HelperClient _client;
    private readonly VfsCacheHealthStore _health;
    private readonly CurrentSettingsStore _settings;

    public DegradedCacheCoordinator(HelperClient client, VfsCacheHealthStore health, CurrentSettingsStore settings)
    {
        _client = client;
        _health = health;
        _settings = settings;
        _health.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName != nameof(VfsCacheHealthStore.Current)) return;
            bool degraded = _health.IsDegraded;
            if (degraded && !_wasDegraded)
                Metric.Counter("langohr.cache.notice_shown");
            _wasDegraded = degraded;
            OnPropertyChanged(nameof(IsDegraded));
            OnPropertyChanged(nameof(Message));
            OnPropertyChanged(nameof(ConfiguredLocation));
        };
    }

    private bool _wasDegraded;

    public bool IsDegraded => _health.IsDegraded;

    public string Message => _health.Summary;

    public string ConfiguredLocation => _health.ConfiguredLocation;

    /// <summary>Why the last recheck or move failed; null when it didn't.</summary>
    [ObservableProperty]
    public partial string? Failure { get; private set; }

    [ObservableProperty]
    public partial bool IsRechecking { get; private set; }

    [ObservableProperty]
    public partial bool IsApplying { get; private set; }

    [ObservableProperty]
    public partial Move? PendingMove { get; private set; }

    /// <summary>Counts one banner action (recheck, use_default, choose_location, retry).</summary>
    public static void RecordAction(string action) =>
        Metric.Counter("langohr.cache.notice_action", 1, [new("action", action)]);

    /// <summary>Asks the helper to look at the configured location again.</summary>
    public async Task RecheckAsync()
    {
        if (IsRechecking || IsApplying) return;
        IsRechecking = true;
        Failure = null;
        try
        {
            await _client.ReviewVfsCacheHealthAsync();
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"recheck failed: {ex.Message}");
            Failure = "Couldn't check the cache location: " + Reason(ex);
        }
        finally
        {
            IsRechecking = false;
        }
    }

    /// <summary>
    /// Stages a move to <paramref name="path"/> ("" = the default location) for the user to confirm,
    /// told as the helper describes it; when the helper can't describe it nothing is staged.
    /// </summary>
    public async Task ProposeMoveAsync(string path)
    {
        Failure = null;
        PendingMove = null;
        try
        {
            var description = await _client.DescribeVfsCacheAbandonAsync()
                ?? throw new InvalidOperationException("The helper gave no description of the move.");
            PendingMove = new Move(path.Trim(), "Move your cache?", description.Message, "Move Cache");
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"describing the move failed: {ex.Message}");
            Failure = "Couldn't prepare the move: " + Reason(ex);
        }
    }

    public void CancelMove() => PendingMove = null;

    /// <summary>Applies the staged move; the helper's answer lands in the settings store.</summary>
    public async Task ConfirmMoveAsync()
    {
        if (PendingMove is not { } move || IsApplying) return;
        PendingMove = null;
        IsApplying = true;
        try
        {
            _settings.Apply(await _client.AbandonVfsCachePathAsync(move.Destination));
            IxdalorLog.Info(LogCategory, $"cache moved to '{move.Destination}' (abandoning '{ConfiguredLocation}')");
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(LogCategory, "Moving the degraded cache failed.", ex);
            Failure = "Couldn't move the cache: " + Reason(ex);
        }
        finally
        {
            IsApplying = false;
        }
    }

    private static string Reason(Exception ex) =>
        ex is RpcException { Status.Detail: { Length: > 0 } detail } ? detail : ex.Message;
}
