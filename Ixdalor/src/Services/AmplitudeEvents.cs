using Entity.Agent.V1;
using Ixdalor.Core.Logging;

namespace Ixdalor.Services;

/// <summary>
/// Funnel telemetry for Amplitude, delivered through the helper.
/// Events sent while the helper can't deliver them are queued (up to a cap)
/// and flushed once the helper reaches the Ready phase.
/// </summary>
public sealed class AmplitudeEvents
{
    /// <summary>
    /// Numbered lines start here; the generated SDK types above take no comments.
    /// </summary>
    private const string LogCategory = "Amplitude";

    /// <summary>
    /// Oldest events are dropped once this many are queued, so the queue stays bounded while the
    /// helper is down.
    /// </summary>
    private const int PendingCap = 64;

    private sealed record TrackedEvent(string Name, IReadOnlyDictionary<string, string>? Properties);

    private readonly HelperManager _helper;

    private readonly object _lock = new();

    private readonly Queue<TrackedEvent> _pending = new();

    public AmplitudeEvents(HelperManager helper)
    {
        _helper = helper;

        // Deliver queued events as soon as the helper is ready again.
        _helper.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(HelperManager.Phase) &&
                _helper.Phase == HelperPhase.Ready)
            {
                Flush();
            }
        };
    }

    /// <summary>Fire-and-forget send of one event with string properties.</summary>
    public void Send(string name, IReadOnlyDictionary<string, string> properties)
    {
        _ = DeliverAsync(new TrackedEvent(name, properties));
    }

    /// <summary>
    /// Snapshot and clear under the lock, then deliver outside it; events that fail again go back
    /// through Enqueue without deadlocking.
    /// </summary>
    private void Flush()
    {
        List<TrackedEvent> events;

        lock (_lock)
        {
            events = _pending.ToList();
            _pending.Clear();
        }

        foreach (var trackedEvent in events)
        {
            // Order is not preserved across concurrent deliveries, and a failed event lands behind
            // newer queued ones.
            _ = DeliverAsync(trackedEvent);
        }
    }

    private async Task DeliverAsync(TrackedEvent trackedEvent)
    {
        var request = new SendAmplitudeEventRequest
        {
            Name = trackedEvent.Name,
            Properties = { new Dictionary<string, string>(trackedEvent.Properties ?? new Dictionary<string, string>()) },
        };

        if (await _helper.SendAmplitudeEventAsync(request))
        {
            return;
        }

        // Not delivered (helper not ready) — queue for the Ready flush.
        Enqueue(trackedEvent);
    }

    private void Enqueue(TrackedEvent trackedEvent)
    {
        lock (_lock)
        {
            // Evict the oldest before adding, e.g. with 64 queued the 65th event pushes out the
            // first.
            if (_pending.Count >= PendingCap)
            {
                IxdalorLog.Warn(LogCategory, $"queue full, dropped {_pending.Dequeue().Name}");
            }

            _pending.Enqueue(trackedEvent);
        }
    }
}
