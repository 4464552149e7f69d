using Entity.Agent.V1;
using Grpc.Core;
using Ixdalor.Features.Settings;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Helper;

public class HelperClientTests
{
    private sealed class Helper : AgentSocketService.AgentSocketServiceBase
    {
        public CurrentSettings Settings { get; } = new();

        public override Task<HealthResponse> Health(HealthRequest request, ServerCallContext context) =>
            Task.FromResult(new HealthResponse());

        public override Task<GetCurrentSettingsResponse> GetCurrentSettings(GetCurrentSettingsRequest request, ServerCallContext context) =>
            Task.FromResult(new GetCurrentSettingsResponse { CurrentSettings = Settings });

        public override Task<ChangeSettingResponse> ChangeSetting(ChangeSettingRequest request, ServerCallContext context)
        {
            if (request.SettingCase == ChangeSettingRequest.SettingOneofCase.KeepAwake)
                Settings.KeepAwake = request.KeepAwake;
            return Task.FromResult(new ChangeSettingResponse { CurrentSettings = Settings });
        }

        public override Task ServiceEvents(ServiceEventsRequest request, IServerStreamWriter<ServiceEventsResponse> responseStream, ServerCallContext context) =>
            Task.Delay(Timeout.Infinite, context.CancellationToken);
    }

    private static async Task<(FakeHelper, HelperClient)> ConnectAsync()
    {
        var helper = await FakeHelper.StartAsync(new Helper());
        var client = new HelperClient(helper.PipeName);
        client.Connect();
        return (helper, client);
    }

    [Fact]
    public async Task A_setting_toggled_on_the_settings_page_lands_as_the_settings_the_helper_now_holds()
    {
        await using var helper = await FakeHelper.StartAsync(new Helper());
        var manager = new HelperManager(helper.PipeName, true);
        await manager.BootstrapAsync();
        var settings = new SettingsViewModel(manager);

        settings.SetKeepAwake(true);

        await Eventually.True(() => manager.SettingsStore.Current?.KeepAwake == true);
        await manager.ShutdownAsync();
    }

    [Fact]
    public async Task A_helper_without_proxies_is_told_apart_as_unsupported()
    {
        var (helper, client) = await ConnectAsync();
        await using var _ = helper;
        await using var __ = client;

        var error = await Assert.ThrowsAsync<RpcException>(() => client.ListProxiedAsync());

        Assert.True(HelperClient.IsProxyUnsupported(error));
    }
}
