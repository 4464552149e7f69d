using Entity.Agent.V1;
using Grpc.Core;
using Ixdalor.Core.Diagnostics;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Shell;

/// <summary>The support panel's Copy diagnostics text, with the helper ready and with none started.</summary>
public class SupportDiagnosticsTests
{
    private sealed class Helper : AgentSocketService.AgentSocketServiceBase
    {
        public override Task<HealthResponse> Health(HealthRequest request, ServerCallContext context) =>
            Task.FromResult(new HealthResponse());

        public override Task<GetCurrentSettingsResponse> GetCurrentSettings(GetCurrentSettingsRequest request, ServerCallContext context) =>
            Task.FromResult(new GetCurrentSettingsResponse { CurrentSettings = new CurrentSettings() });

        public override Task ServiceEvents(ServiceEventsRequest request, IServerStreamWriter<ServiceEventsResponse> responseStream, ServerCallContext context) =>
            Task.Delay(Timeout.Infinite, context.CancellationToken);
    }

    [Fact]
    public async Task The_snapshot_names_the_helpers_mode_and_phase_or_that_none_started()
    {
        await using var helper = await FakeHelper.StartAsync(new Helper());
        var manager = new HelperManager(helper.PipeName, true);
        await manager.BootstrapAsync();

        var ready = SupportDiagnostics.Snapshot(manager);

        Assert.Contains($"Helper mode: {manager.Mode} (development)", ready);
        Assert.Contains("Helper phase: Ready — Connected", ready);
        Assert.DoesNotContain("Failure:", ready);
        Assert.Contains("Helper: not started", SupportDiagnostics.Snapshot(null));
        await manager.ShutdownAsync();
    }
}
