using Entity.Agent.V1;
using Grpc.Core;
using Ixdalor.Features.Settings;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Shell;

/// <summary>The Settings page's rules over a helper's settings, as the section binds them.</summary>
public class SettingsViewModelTests
{
    private sealed class Helper : AgentSocketService.AgentSocketServiceBase
    {
        public int CacheSizeChanges;
        public readonly System.Collections.Concurrent.ConcurrentQueue<string> CachePaths = new();

        public override Task<HealthResponse> Health(HealthRequest request, ServerCallContext context) =>
            Task.FromResult(new HealthResponse { AgentId = Guid.NewGuid().ToString() });

        public override Task<GetCurrentSettingsResponse> GetCurrentSettings(GetCurrentSettingsRequest request, ServerCallContext context) =>
            Task.FromResult(new GetCurrentSettingsResponse
            {
                CurrentSettings = new CurrentSettings { VfsCacheSizeGb = 20, VfsMountPath = "z:", VfsCachePath = @"D:\IxdalorCache" },
            });

        public override Task<ManageVfsResponse> ManageVfs(ManageVfsRequest request, ServerCallContext context)
        {
            if (request.ActionCase == ManageVfsRequest.ActionOneofCase.SetCacheSizeGb)
                Interlocked.Increment(ref CacheSizeChanges);
            if (request.ActionCase == ManageVfsRequest.ActionOneofCase.SetCachePath)
                CachePaths.Enqueue(request.SetCachePath.Path);
            return Task.FromResult(new ManageVfsResponse());
        }

        public override Task ServiceEvents(ServiceEventsRequest request, IServerStreamWriter<ServiceEventsResponse> responseStream, ServerCallContext context) =>
            Task.Delay(Timeout.Infinite, context.CancellationToken);
    }

    private static async Task<(SettingsViewModel, Helper, FakeHelper)> BindAsync()
    {
        var service = new Helper();
        var helper = await FakeHelper.StartAsync(service);
        var manager = new HelperManager(helper.PipeName, true);
        await manager.BootstrapAsync();
        await Eventually.True(() => manager.SettingsStore.Current is not null);
        var settings = new SettingsViewModel(manager);
        settings.PrepareCacheEditor();
        return (settings, service, helper);
    }

    [Fact]
    public async Task The_cache_size_draft_saves_only_a_real_change_of_at_least_five_gigabytes()
    {
        var (settings, _, helper) = await BindAsync();
        await using var _ = helper;

        Assert.Equal("20", settings.CacheSizeDraft);
        Assert.True(settings.DisableCacheSave);

        settings.SetCacheSizeDraft("12 GB");
        Assert.Equal("12", settings.CacheSizeDraft);
        Assert.False(settings.DisableCacheSave);

        settings.SetCacheSizeDraft("3");
        Assert.True(settings.ShowCacheMinSizeError);
        Assert.True(settings.DisableCacheSave);

        // An empty draft reads as the 10 GB default and shows no error.
        settings.SetCacheSizeDraft("");
        Assert.Equal(10u, settings.CacheDraftSizeGb);
        Assert.False(settings.ShowCacheMinSizeError);
    }

    [Fact]
    public async Task A_size_the_volume_cannot_hold_is_not_sent_and_the_draft_falls_back_to_the_saved_cap()
    {
        var (settings, service, helper) = await BindAsync();
        await using var _ = helper;
        settings.CacheHealth.Apply(new VfsCacheHealth { Volume = new VfsVolumeSpace { TotalBytes = 50_000_000_000 } });

        settings.SetCacheSizeDraft("60");
        settings.CommitCacheSizeDraft();

        Assert.Equal("20", settings.CacheSizeDraft);
        Assert.Equal(0, service.CacheSizeChanges);
        settings.SetCacheSizeDraft("40");
        settings.CommitCacheSizeDraft();
        await Eventually.True(() => service.CacheSizeChanges == 1);
        // The drive the helper mounts at reads as its letter in the picker.
        Assert.Equal("Z:", settings.VfsMountDrive);
    }

    [Fact]
    public async Task A_cache_location_reset_to_default_and_saved_sends_the_empty_path()
    {
        var (settings, service, helper) = await BindAsync();
        await using var _ = helper;

        settings.ResetCacheLocationDraftToDefault();
        Assert.Equal("Auto Generated (Default)", settings.CachePathDisplayText);
        // As Save does with a size the volume can hold.
        Assert.NotNull(settings.CacheLimitValidation.CommittableGigabytes);
        settings.SaveCacheChanges();

        await Eventually.True(() => !service.CachePaths.IsEmpty);
        Assert.Equal([""], service.CachePaths);
        Assert.Equal(0, service.CacheSizeChanges);
    }
}
