/*
 * Keeps a case-insensitive set of agent IDs and mirrors changes to it onto the client.
 * SetAgentsAsync diffs the wanted IDs against the stored set, replaces the set, then subscribes
 * additions before unsubscribing removals. RestateAsync resends the whole set, and ClearAsync
 * empties it and unsubscribes. Client errors are logged, never thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Entity.Agent.V1;
using Ixdalor.Core.Logging;

namespace Ixdalor.Services;

/// <summary>
/// Keeps the service's event subscriptions in step with the set of agents the app
/// cares about. The app owns the set and can restate it, e.g. after a reconnect.
/// </summary>
public sealed class HelperSubscriptions(HelperClient client)
{
    private const string LogCategory = "HelperSubscriptions";
    private readonly HashSet<string> _agents = new(StringComparer.OrdinalIgnoreCase);

    public async Task SetAgentsAsync(IEnumerable<string> agentIds)
    {
        var wanted = new HashSet<string>(agentIds, StringComparer.OrdinalIgnoreCase);
        // Example: stored {a, b} and wanted {b, c} give added [c] and removed [a], while b is left
        // untouched.
        var added   = wanted.Except(_agents, StringComparer.OrdinalIgnoreCase).ToList();
        var removed = _agents.Except(wanted, StringComparer.OrdinalIgnoreCase).ToList();

        // The set is replaced before any client call, so a failed call still leaves the requested
        // state for a later RestateAsync to resend.
        _agents.Clear();
        _agents.UnionWith(wanted);

        await ManageAsync(added, ManageSubscriptionsMethod.Subscribe);
        await ManageAsync(removed, ManageSubscriptionsMethod.Unsubscribe);
    }

    public Task RestateAsync() =>
        ManageAsync(_agents.ToList(), ManageSubscriptionsMethod.Subscribe);

    public async Task ClearAsync()
    {
        var agents = _agents.ToList();
        _agents.Clear();
        await ManageAsync(agents, ManageSubscriptionsMethod.Unsubscribe);
    }

    private async Task ManageAsync(
        IReadOnlyCollection<string> agentIds, ManageSubscriptionsMethod method)
    {
        // An empty list makes no client call.
        if (agentIds.Count == 0) return;

        try
        {
            var refused = await client.ManageSubscriptionsAsync(agentIds, method);
            if (refused.Count > 0)
                IxdalorLog.Warn(LogCategory, $"{method}: {refused.Count} refused ({string.Join(",", refused)})");
        }
        catch (Exception ex)
        {
            IxdalorLog.Info(LogCategory, $"{method} unavailable: {ex.Message}");
        }
    }
}
