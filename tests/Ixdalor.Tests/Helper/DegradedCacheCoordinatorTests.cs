using Entity.Agent.V1;
using Grpc.Core;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Helper;

/// <summary>Moving a degraded cache through the helper, as the banner does.</summary>
public class DegradedCacheCoordinatorTests
{
    /// <summary>Refuses the <paramref name="refused"/> action because "the drive is read-only".</summary>
    private sealed class Helper(ManageVfsRequest.ActionOneofCase refused) : AgentSocketService.AgentSocketServiceBase
    {
        private string _cachePath = "D:\\Cache";

        public override Task<ManageVfsResponse> ManageVfs(ManageVfsRequest request, ServerCallContext context)
        {
            if (request.ActionCase == refused) throw new RpcException(new Status(StatusCode.FailedPrecondition, "the drive is read-only"));
            if (request.ActionCase == ManageVfsRequest.ActionOneofCase.AbandonCachePath)
                _cachePath = request.AbandonCachePath.Path;
            return Task.FromResult(new ManageVfsResponse { DescribeCacheAbandon = new() { Message = "D:\\Cache is left behind." } });
        }

        public override Task<GetCurrentSettingsResponse> GetCurrentSettings(GetCurrentSettingsRequest request, ServerCallContext context) =>
            Task.FromResult(new GetCurrentSettingsResponse { CurrentSettings = new CurrentSettings { VfsCachePath = _cachePath } });
    }

    private static async Task<(FakeHelper, HelperClient, DegradedCacheCoordinator, CurrentSettingsStore)> StartAsync(ManageVfsRequest.ActionOneofCase refused)
    {
        var helper = await FakeHelper.StartAsync(new Helper(refused));
        var client = new HelperClient(helper.PipeName);
        client.Connect();
        var health = new VfsCacheHealthStore();
        health.Apply(new VfsCacheHealth { ConfiguredLocation = "D:\\Cache", State = VfsCacheHealthState.Degraded });
        var settings = new CurrentSettingsStore();
        return (helper, client, new DegradedCacheCoordinator(client, health, settings), settings);
    }

    [Fact]
    public async Task A_confirmed_move_switches_the_cache_and_lands_the_helpers_settings()
    {
        var (helper, client, coordinator, settings) = await StartAsync(ManageVfsRequest.ActionOneofCase.None);
        await using var _ = helper;
        await using var __ = client;

        await coordinator.ProposeMoveAsync("E:\\Elsewhere");
        Assert.Equal("E:\\Elsewhere", coordinator.PendingMove?.Destination);
        Assert.Equal("D:\\Cache is left behind.", coordinator.PendingMove?.Message);
        await coordinator.ConfirmMoveAsync();

        Assert.Null(coordinator.PendingMove);
        Assert.Null(coordinator.Failure);
        Assert.Equal("E:\\Elsewhere", settings.Current?.VfsCachePath);
    }

    [Fact]
    public async Task A_refused_move_keeps_the_settings_and_says_why()
    {
        var (helper, client, coordinator, settings) = await StartAsync(ManageVfsRequest.ActionOneofCase.AbandonCachePath);
        await using var _ = helper;
        await using var __ = client;

        await coordinator.ProposeMoveAsync("E:\\Elsewhere");
        await coordinator.ConfirmMoveAsync();

        Assert.False(coordinator.IsApplying);
        Assert.Null(settings.Current);
        Assert.Contains("the drive is read-only", coordinator.Failure);
    }

    [Fact]
    public async Task A_move_the_helper_cannot_describe_is_not_staged()
    {
        var (helper, client, coordinator, _) = await StartAsync(ManageVfsRequest.ActionOneofCase.DescribeCacheAbandon);
        await using var __ = helper;
        await using var ___ = client;

        await coordinator.ProposeMoveAsync("E:\\Elsewhere");

        Assert.Null(coordinator.PendingMove);
        Assert.Contains("the drive is read-only", coordinator.Failure);
    }
}
