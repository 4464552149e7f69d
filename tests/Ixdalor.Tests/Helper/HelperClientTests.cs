using Entity.Agent.V1;
using Grpc.Core;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Helper;

public class HelperClientTests
{
    private sealed class Helper : AgentSocketService.AgentSocketServiceBase
    {
        public override Task<HealthResponse> Health(HealthRequest request, ServerCallContext context) =>
            Task.FromResult(new HealthResponse { VfsCachePath = "/cache", VfsPinnedSize = 7 });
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
    public async Task A_helper_without_proxies_is_told_apart_as_unsupported()
    {
        var (helper, client) = await ConnectAsync();
        await using var _ = helper;
        await using var __ = client;

        var error = await Assert.ThrowsAsync<RpcException>(() => client.ListProxiedAsync());

        Assert.True(HelperClient.IsProxyUnsupported(error));
    }
}
