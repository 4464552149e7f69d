using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Grpc.Core;
using Microsoft.UI.Dispatching;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;

namespace Ixdalor.Services;

/// <summary>
/// What the helper reports about how this device reaches each peer in the
/// roster. Polls a snapshot of all peers on a timer, and can stream updates
/// for one node while it is being observed.
/// </summary>
public sealed class DeviceConnectionMonitor
{
    private const string LogCategory = "DeviceConnections";
    private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(5);

    private readonly HelperManager _helper;
    private readonly DispatcherQueue _dispatcher;

    private DispatcherQueueTimer? _timer;
    private bool _pollInFlight;
    private CancellationTokenSource? _observeCts;

    private readonly Dictionary<string, DeviceConnection> _connections = new();
    private readonly Dictionary<Guid, string> _nodeIdsByAgent = new();

    public DeviceConnectionMonitor(HelperManager helper, DispatcherQueue dispatcher)
    {
        _helper = helper;
        _dispatcher = dispatcher;
    }

    /// <summary>
    /// The peers to ask about, and this device's name for itself. Read on
    /// every poll and every observation. Null until it is set.
    /// </summary>
    public Func<DeviceConnectionRoster>? RosterSource { get; set; }

    /// <summary>
    /// Null until the first answer. False once the helper has said it
    /// predates the RPC; <see cref="ForNode"/> then returns null.
    /// </summary>
    public bool? Supported { get; private set; }

    /// <summary>The node currently being observed, if any.</summary>
    public string? ObservingNodeId { get; private set; }

    /// <summary>
    /// Raised whenever what is known about any node changes, or observation
    /// starts or stops. Handlers re-read the node they care about.
    /// </summary>
    public event Action? Changed;

    /// <summary>
    /// What is known about <paramref name="nodeId"/>. Null once the helper has
    /// said it cannot report, and while nothing is known about the node.
    /// </summary>
    public DeviceConnection? ForNode(string? nodeId) =>
        nodeId != null && Supported != false && _connections.TryGetValue(nodeId, out var connection)
            ? connection
            : null;

    /// <summary>What <paramref name="agentId"/> has been reported as, if that peer is known.</summary>
    public DeviceConnection? ForAgent(Guid agentId) =>
        _nodeIdsByAgent.TryGetValue(agentId, out var nodeId) ? ForNode(nodeId) : null;

    public void Start()
    {
        // A second Start is a no-op, so only one timer ever drives polling.
        if (_timer != null)
        {
            return;
        }

        _timer = _dispatcher.CreateTimer();
        _timer.Interval = PollInterval;
        _timer.IsRepeating = true;
        // Each tick starts a poll without awaiting it; the in-flight flag in PollAsync drops ticks
        // that arrive while one is still running.
        _timer.Tick += (_, _) => _ = PollAsync();
        _timer.Start();
        // Poll once now so the first answer does not wait a full interval.
        _ = PollAsync();
    }

    public void Stop()
    {
        _timer?.Stop();
        // Dropping the timer lets a later Start create a fresh one.
        _timer = null;
        StopObserving();
    }

    /// <summary>
    /// Stop observing and forget every report, so nothing previously reported
    /// is shown any longer.
    /// </summary>
    public void Clear()
    {
        StopObserving();
        _connections.Clear();
        _nodeIdsByAgent.Clear();
        // Back to "no answer yet", so a helper that was unsupported gets asked again.
        Supported = null;
        Changed?.Invoke();
    }

    public void Refresh() => _ = PollAsync();

    /// <summary>
    /// Stream updates for one node until <see cref="StopObserving"/> is called
    /// or another node is observed.
    /// </summary>
    public void Observe(string? nodeId)
    {
        // Only one stream at a time: the previous observation is cancelled before the new one
        // takes over _observeCts.
        StopObserving();

        var cts = new CancellationTokenSource();
        _observeCts = cts;
        ObservingNodeId = nodeId;
        Changed?.Invoke();
        var roster = RosterSource?.Invoke();
        // A node missing from the roster yields a default tuple whose DisplayName is null, so the
        // name falls back to empty.
        _ = ObserveAsync(nodeId, roster?.LocalDisplayName ?? string.Empty,
            roster?.Peers.FirstOrDefault(p => p.NodeId == nodeId).DisplayName ?? string.Empty, cts);
    }

    public void StopObserving()
    {
        if (_observeCts == null)
        {
            return;
        }

        // Cancelling ends the stream in ObserveAsync; its finally sees _observeCts no longer
        // matches and leaves cleanup to this method.
        _observeCts.Cancel();
        _observeCts.Dispose();
        _observeCts = null;
        ObservingNodeId = null;
        Changed?.Invoke();
    }

    private async Task ObserveAsync(string? nodeId, string localName, string peerName, CancellationTokenSource cts)
    {
        try
        {
            using var call = _helper.Client.ObserveDeviceConnection(nodeId, localName, peerName, cts.Token);
            await foreach (var update in call.ResponseStream.ReadAllAsync(cts.Token))
            {
                Supported = true;
                // The stream's updates carry no node id, so the observed id keys the entry.
                _connections[nodeId!] = FromWire(nodeId!, update);
                Changed?.Invoke();
            }
        }
        catch (OperationCanceledException)
        {
            // Observation stopped: the CTS is already disposed by whoever cancelled it.
        }
        catch (RpcException ex) when (ex.StatusCode == StatusCode.Cancelled)
        {
            // The stream was cancelled on the helper's side.
        }
        catch (RpcException ex) when (ex.StatusCode == StatusCode.Unimplemented)
        {
            // The helper predates this RPC.
            MarkUnsupported();
        }
        catch (RpcException ex) when (ex.StatusCode == StatusCode.Unavailable)
        {
            // The peer could not be reached; fall back to a snapshot poll.
            Ixdalor.Core.Logging.IxdalorLog.Debug(LogCategory, $"observe {nodeId}: peer unreachable", nameof(ObserveAsync));
            // The failed stream still gets one snapshot of every peer, so the node keeps a current
            // entry.
            await PollAsync();
        }
        catch (Exception ex)
        {
            Ixdalor.Core.Logging.IxdalorLog.Warn(LogCategory, $"observe {nodeId} failed: {ex.Message}", nameof(ObserveAsync));
        }
        finally
        {
            // Only clean up if no newer observation has replaced this one
            // (which would already have swapped _observeCts).
            if (ReferenceEquals(_observeCts, cts))
            {
                _observeCts.Dispose();
                _observeCts = null;
                ObservingNodeId = null;
                Changed?.Invoke();
            }
        }
    }

    private async Task PollAsync()
    {
        // Skipped while a poll is awaiting the helper or the helper is disconnected; the next tick
        // tries again.
        if (_pollInFlight || !_helper.Client.IsConnected)
        {
            return;
        }

        var roster = RosterSource?.Invoke() ?? DeviceConnectionRoster.Empty;
        var peers = roster.Peers;
        // The agent map is rebuilt from the roster on every poll, so ForAgent follows roster
        // changes even when the RPC later fails.
        _nodeIdsByAgent.Clear();
        foreach (var (agentId, nodeId, _) in peers)
        {
            _nodeIdsByAgent[agentId] = nodeId;
        }

        // With no peers there is nothing to ask; old reports are dropped, and Changed is raised
        // only if something was actually removed.
        if (peers.Count == 0)
        {
            if (_connections.Count > 0)
            {
                _connections.Clear();
                Changed?.Invoke();
            }

            return;
        }

        _pollInFlight = true;
        try
        {
            var nodeIds = peers.Select(peer => peer.NodeId);
            // Duplicate node ids collapse here with the last display name winning.
            var displayNames = new Dictionary<string, string>();
            foreach (var peer in peers)
            {
                displayNames[peer.NodeId] = peer.DisplayName;
            }

            var snapshot = await _helper.Client.DeviceConnectionsSnapshotAsync(
                nodeIds, roster.LocalDisplayName, displayNames);

            // The snapshot replaces everything, so a peer the helper omits is forgotten, including
            // one being observed.
            _connections.Clear();
            foreach (var wire in snapshot)
            {
                _connections[wire.NodeId] = FromWire(wire);
            }

            Supported = true;
            Changed?.Invoke();
        }
        catch (RpcException ex) when (ex.StatusCode == StatusCode.Unimplemented)
        {
            // This catch is tried before the general one, so an old helper is marked unsupported
            // rather than logged as a transient failure.
            MarkUnsupported();
        }
        catch (Exception ex)
        {
            // Keep the last good snapshot.
            IxdalorLog.Debug(LogCategory, $"poll failed: {ex.Message}", nameof(PollAsync));
        }
        finally
        {
            _pollInFlight = false;
        }
    }

    private void MarkUnsupported()
    {
        // Logged only on the transition, not on every later poll that fails the same way.
        if (Supported != false)
        {
            IxdalorLog.Info(LogCategory, "device connections unavailable: the helper predates the RPC", nameof(MarkUnsupported));
        }

        Supported = false;
        // Cleared as well, although ForNode already hides entries once Supported is false.
        _connections.Clear();
        Changed?.Invoke();
    }

    private static DeviceConnection FromWire(Entity.Agent.V1.DeviceConnectionSnapshot snapshot) =>
        new(snapshot.NodeId, StateFromWire(snapshot.State), HealthFromWire(snapshot.Health),
            snapshot.StateLabel, snapshot.Explanation, snapshot.RelayOnlyConfigured);

    private static DeviceConnection FromWire(string nodeId, Entity.Agent.V1.DeviceConnectionUpdate update) =>
        new(nodeId, StateFromWire(update.State), HealthFromWire(update.Health),
            update.StateLabel, update.Explanation, update.RelayOnlyConfigured);

    /// <summary>
    /// Wire states with no case here, including values a newer helper adds, map to Unknown rather
    /// than throwing.
    /// </summary>
    private static DeviceConnectionState StateFromWire(Entity.Agent.V1.DeviceConnectionState state) => state switch
    {
        Entity.Agent.V1.DeviceConnectionState.Connecting => DeviceConnectionState.Connecting,
        Entity.Agent.V1.DeviceConnectionState.Relay => DeviceConnectionState.Relay,
        Entity.Agent.V1.DeviceConnectionState.DirectLan => DeviceConnectionState.DirectLan,
        Entity.Agent.V1.DeviceConnectionState.DirectWan => DeviceConnectionState.DirectWan,
        Entity.Agent.V1.DeviceConnectionState.NoConnection => DeviceConnectionState.ConnectionLost,
        Entity.Agent.V1.DeviceConnectionState.NotConnected => DeviceConnectionState.NotConnected,
        Entity.Agent.V1.DeviceConnectionState.Unreachable => DeviceConnectionState.Unreachable,
        _ => DeviceConnectionState.Unknown,
    };

    private static DeviceConnectionHealth HealthFromWire(Entity.Agent.V1.DeviceConnectionHealth health) => health switch
    {
        Entity.Agent.V1.DeviceConnectionHealth.Checking => DeviceConnectionHealth.Checking,
        Entity.Agent.V1.DeviceConnectionHealth.Ok => DeviceConnectionHealth.Ok,
        Entity.Agent.V1.DeviceConnectionHealth.Degraded => DeviceConnectionHealth.Degraded,
        Entity.Agent.V1.DeviceConnectionHealth.Blocked => DeviceConnectionHealth.Blocked,
        _ => DeviceConnectionHealth.Unknown,
    };
}

/// <summary>This device's display name and the peers to ask about: agent id, node id and display name of each.</summary>
public sealed record DeviceConnectionRoster(
    string LocalDisplayName,
    IReadOnlyList<(Guid AgentId, string NodeId, string DisplayName)> Peers)
{
    /// <summary>
    /// Used when no roster source is set, so a poll sees zero peers and clears old reports.
    /// </summary>
    public static readonly DeviceConnectionRoster Empty = new(string.Empty, Array.Empty<(Guid, string, string)>());
}
