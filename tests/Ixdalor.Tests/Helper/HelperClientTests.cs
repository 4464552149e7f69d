using Entity.Agent.V1;
using Grpc.Core;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Helper;

public class HelperClientTests
{
    private sealed class Helper : AgentSocketService.AgentSocketServiceBase
    {
        public CurrentSettings Settings { get; } = new() { AutoUpdate = true };

        public override Task<HealthResponse> Health(HealthRequest request, ServerCallContext context) =>
            Task.FromResult(new HealthResponse { VfsCachePath = "/cache", VfsPinnedSize = 7 });

        public override Task<ChangeSettingResponse> ChangeSetting(ChangeSettingRequest request, ServerCallContext context)
        {
            if (request.SettingCase == ChangeSettingRequest.SettingOneofCase.KeepAwake)
                Settings.KeepAwake = request.KeepAwake;
            return Task.FromResult(new ChangeSettingResponse { CurrentSettings = Settings });
        }

        public override async Task ServiceEvents(ServiceEventsRequest request, IServerStreamWriter<ServiceEventsResponse> responseStream, ServerCallContext context)
        {
            await responseStream.WriteAsync(new ServiceEventsResponse { AgentPresence = new AgentPresenceEvent { AgentId = request.ClientId, Online = true } });
            await Task.Delay(Timeout.Infinite, context.CancellationToken);
        }
    }

    private static async Task<(FakeHelper, HelperClient)> ConnectAsync()
    {
        var helper = await FakeHelper.StartAsync(new Helper());
        var client = new HelperClient(helper.PipeName);
        client.Connect();
        return (helper, client);
    }

    [Fact]
    public async Task Health_reaches_the_helper_over_its_pipe_with_tls()
    {
        var (helper, client) = await ConnectAsync();
        await using var _ = helper;
        await using var __ = client;

        var health = await client.HealthAsync(TimeSpan.FromSeconds(10));

        Assert.Equal("/cache", health.VfsCachePath);
        Assert.Equal(7ul, health.VfsPinnedSize);
    }

    [Fact]
    public async Task A_setting_change_returns_the_settings_the_helper_now_holds()
    {
        var (helper, client) = await ConnectAsync();
        await using var _ = helper;
        await using var __ = client;

        var settings = await client.SetKeepAwakeAsync(true);

        Assert.True(settings.KeepAwake);
        Assert.True(settings.AutoUpdate);
    }

    [Fact]
    public async Task ServiceEvents_delivers_the_helpers_events_to_this_client()
    {
        var (helper, client) = await ConnectAsync();
        await using var _ = helper;
        await using var __ = client;
        using var cancel = new CancellationTokenSource(TimeSpan.FromSeconds(10));

        using var call = client.ServiceEvents(cancel.Token);

        Assert.True(await call.ResponseStream.MoveNext(cancel.Token));
        var presence = call.ResponseStream.Current.AgentPresence;
        Assert.Equal(client.ClientId, presence.AgentId);
        Assert.True(presence.Online);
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
