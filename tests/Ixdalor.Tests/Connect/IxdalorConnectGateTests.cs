using Entity.Agent.V1;
using Grpc.Core;
using Ixdalor.Core.Models;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Connect;

/// <summary>The connect banner's gate over HelperManager, as FileBrowserHostView builds it.</summary>
[Collection("LocalApi")]
public class IxdalorConnectGateTests(LocalApi api)
{
    /// <summary>A helper whose mount on S: failed because the letter is taken.</summary>
    private sealed class Helper : AgentSocketService.AgentSocketServiceBase
    {
        private CurrentSettings _settings = new() { VfsEnabled = true, VfsMountPath = "S:" };

        public List<bool> Enabled { get; } = [];

        public override Task<HealthResponse> Health(HealthRequest request, ServerCallContext context) =>
            Task.FromResult(new HealthResponse { AgentId = Guid.Empty.ToString() });

        public override Task<GetCurrentSettingsResponse> GetCurrentSettings(GetCurrentSettingsRequest request, ServerCallContext context) =>
            Task.FromResult(new GetCurrentSettingsResponse { CurrentSettings = _settings });

        public override Task<ManageVfsResponse> ManageVfs(ManageVfsRequest request, ServerCallContext context)
        {
            lock (Enabled) Enabled.Add(request.SetEnabled.Enabled);
            _settings = new CurrentSettings(_settings) { VfsEnabled = request.SetEnabled.Enabled };
            return Task.FromResult(new ManageVfsResponse());
        }

        public override async Task ServiceEvents(ServiceEventsRequest request, IServerStreamWriter<ServiceEventsResponse> responseStream, ServerCallContext context)
        {
            await responseStream.WriteAsync(new() { VfsMountFailure = VfsMountFailureCode.MountPointBusy });
            await responseStream.WriteAsync(new() { VfsStatus = VfsStatus.Error });
            await Task.Delay(Timeout.Infinite, context.CancellationToken);
        }
    }

    private const string VfsEntitled = """
        {"data":{"me":{"__typename":"User","id":"5b2f3c9e-0000-4000-8000-000000000001","workspaceUsers":[],
          "entitlements":[{"__typename":"Entitlement","id":"5b2f3c9e-0000-4000-8000-000000000002","feature":"VFS","featureLimit":null}]}}}
        """;

    [Fact]
    public async Task A_failed_subscription_load_blocks_the_drive_and_once_entitled_a_failed_mount_blocks_with_its_notice_and_restart_turns_the_mount_off_and_on()
    {
        var service = new Helper();
        await using var fake = await FakeHelper.StartAsync(service);
        var helper = new HelperManager(fake.PipeName, true);
        await helper.BootstrapAsync();
        var subscription = new SubscriptionManager(new AuthManager(helper.Client));
        var gate = new IxdalorConnectGate(helper, subscription);

        api.Answer = _ => """{"errors":[{"message":"internal"}],"data":null}""";
        await subscription.RefreshAsync();
        Assert.Equal(IxdalorConnectGate.BlockReason.NotEntitled, gate.Block);

        api.Answer = _ => VfsEntitled;
        await subscription.RefreshAsync();
        // The test's context posts the helper's events to the pool, so they may land in any order.
        await Eventually.True(() => gate.MountFailure?.Action == VfsFailureAction.OpenSettings);
        Assert.Equal(IxdalorConnectGate.BlockReason.MountFailed, gate.Block);
        Assert.Equal(IxdalorConnectGate.BlockReason.MountFailed, gate.BlockFor(Guid.NewGuid()));
        Assert.Equal(@"S:\", gate.MountRoot);
        Assert.Equal(Guid.Empty, gate.LocalAgentId);
        Assert.Contains("The S: drive is taken", gate.MountFailure!.Message);

        await gate.RestartAsync();
        Assert.Equal([false, true], service.Enabled);
        Assert.True(helper.SettingsStore.Current?.VfsEnabled);
        await helper.ShutdownAsync();
    }
}
