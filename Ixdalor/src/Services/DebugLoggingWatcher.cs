using Ixdalor.Core.Logging;

namespace Ixdalor.Services;

/// <summary>
/// Follows the debug-logging switch (<see cref="HelperIdentifier.ReadDebugLoggingEnabled"/>) while
/// the app runs: a change sets the app's log level and restarts a helper the app started itself,
/// so it picks up the new IXDALOR_LOG. A background service keeps its level until it is
/// reinstalled.
/// </summary>
public sealed class DebugLoggingWatcher : IDisposable
{
    private const string LogCategory = "DebugLoggingWatcher";
    private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(5);

    private readonly HelperManager _helper;
    private readonly Timer _timer;
    private bool _debugLogging;

    private DebugLoggingWatcher(HelperManager helper, bool debugLogging)
    {
        _helper = helper;
        _debugLogging = debugLogging;
        _timer = new Timer(_ => Check(), null, PollInterval, PollInterval);
    }

    /// <param name="debugLogging">The state the app started with.</param>
    public static DebugLoggingWatcher Start(HelperManager helper, bool debugLogging) => new(helper, debugLogging);

    private void Check()
    {
        bool now = HelperIdentifier.ReadDebugLoggingEnabled();
        if (now == _debugLogging) return;
        _debugLogging = now;
        IxdalorLog.SetDebugLogging(now);
        IxdalorLog.Info(LogCategory, $"debug logging {(now ? "on" : "off")}");
        if (_helper.Mode == HelperMode.AppManaged && !_helper.IsDevelopment && _helper.Phase == HelperPhase.Ready)
            _ = _helper.RestartHelperAsync();
    }

    public void Dispose() => _timer.Dispose();
}
