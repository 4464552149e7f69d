using Ixdalor.Core.Models;

namespace Ixdalor.Features.Sidebar;

/// <summary>
/// Maps an agent's <see cref="DeviceConnectionState"/> to the sidebar's presence
/// dot style — the reachability indicator rendered on a PC's row:
/// <list type="bullet">
///   <item><description><see cref="DevicePresenceDot.Direct"/> — <see cref="DeviceConnectionState.DirectLan"/> or <see cref="DeviceConnectionState.DirectWan"/>: a direct peer connection.</description></item>
///   <item><description><see cref="DevicePresenceDot.Relay"/> — <see cref="DeviceConnectionState.Relay"/>: connected via the relay.</description></item>
///   <item><description><see cref="DevicePresenceDot.Unreachable"/> — <see cref="DeviceConnectionState.Unreachable"/> or <see cref="DeviceConnectionState.ConnectionLost"/>.</description></item>
///   <item><description><see cref="DevicePresenceDot.Pending"/> — any other state, or <see langword="null"/> (never probed).</description></item>
/// </list>
/// </summary>
public static class DevicePresenceDots
{
    /// <summary>
    /// Maps a row's reachability state to a <see cref="DevicePresenceDot"/>.
    /// <see langword="null"/> — the row has no reachability state yet (never
    /// probed) — maps to <see cref="DevicePresenceDot.Pending"/>.
    /// </summary>
    public static DevicePresenceDot For(DeviceConnectionState? state) => state switch
    {
        DeviceConnectionState.DirectLan or DeviceConnectionState.DirectWan => DevicePresenceDot.Direct,
        DeviceConnectionState.Relay => DevicePresenceDot.Relay,
        DeviceConnectionState.Unreachable or DeviceConnectionState.ConnectionLost => DevicePresenceDot.Unreachable,
        _ => DevicePresenceDot.Pending,
    };
}
