using System;
using System.Threading.Tasks;
using Entity.Agent.V1;
using Ixdalor.Core.Models;
using Ixdalor.GraphQL;

namespace Ixdalor.Services;

/// <summary>
/// Whether files reached through the Ixdalor Connect mount can be opened in other apps right now,
/// and if not, why — read fresh from the helper, the subscription and the shared
/// <see cref="MountAccess"/> health on every call, so the gate holds no state of its own.
/// </summary>
public sealed class IxdalorConnectGate
{
    /// <summary>Why mounted files can't be opened.</summary>
    public enum BlockReason
    {
        /// <summary>The mount came up as an error; <see cref="MountFailure"/> says which. First, so
        /// an unset reason never reads as <see cref="TurnedOff"/>.</summary>
        MountFailed,

        /// <summary>Ixdalor Connect is turned off in settings.</summary>
        TurnedOff,

        /// <summary>The mount, or the computer sharing the file, stopped responding.</summary>
        Unresponsive,

        /// <summary>The plan does not include Ixdalor Connect.</summary>
        NotEntitled,
    }

    private readonly HelperManager _helper;
    private readonly SubscriptionManager _subscription;

    public IxdalorConnectGate(HelperManager helper, SubscriptionManager subscription)
    {
        _helper = helper;
        _subscription = subscription;
    }

    /// <summary>This computer's agent id; null while unknown or not a GUID.</summary>
    public Guid? LocalAgentId => Guid.TryParse(_helper.LocalAgentId, out var agentId) ? agentId : null;

    /// <summary>Where the mount sits on this computer, from the helper's settings.</summary>
    public string MountRoot => ComputerResolver.MountRoot(_helper.SettingsStore.Current);

    /// <summary>The block for the banner: any unresponsive computer counts.</summary>
    public BlockReason? Block => SettingsBlock() ?? (MountAccess.IsAnyDegraded ? BlockReason.Unresponsive : null);

    /// <summary>The block for one computer's files; a null agent is this computer.</summary>
    public BlockReason? BlockFor(Guid? agentId)
        => SettingsBlock() ?? (MountAccess.IsDegraded(agentId, LocalAgentId) ? BlockReason.Unresponsive : null);

    /// <summary>The classified failure while the mount is in error, otherwise null.</summary>
    public VfsMountFailureNotice? MountFailure => _helper.VfsStatus == VfsStatus.Error
        ? VfsMountFailureNotice.For(_helper.VfsMountFailure, MountRoot.TrimEnd('\\', '/'))
        : null;

    /// <summary>
    /// Takes the mount down and brings it up again — the recovery transition back to a
    /// connecting attempt — applying each reply to the settings store.
    /// </summary>
    public async Task RestartAsync()
    {
        _helper.SettingsStore.Apply(await _helper.Client.SetVfsEnabledAsync(false));
        _helper.SettingsStore.Apply(await _helper.Client.SetVfsEnabledAsync(true));
    }

    /// <summary>
    /// The blocks that hold for every computer alike. A subscription not loaded (yet, or at all)
    /// counts as not entitled; settings not yet read count as on.
    /// </summary>
    private BlockReason? SettingsBlock()
    {
        if (!_subscription.HasEntitlement(FeatureEntitlement.Vfs))
            return BlockReason.NotEntitled;
        if (_helper.SettingsStore.Current is { VfsEnabled: false })
            return BlockReason.TurnedOff;
        if (_helper.VfsStatus == VfsStatus.Error)
            return BlockReason.MountFailed;
        return null;
    }
}
