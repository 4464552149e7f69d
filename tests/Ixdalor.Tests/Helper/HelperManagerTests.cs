using Entity.Agent.V1;
using Grpc.Core;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Helper;

/// <summary>HelperManager against a local helper on its pipe, as the app boots it.</summary>
public class HelperManagerTests
{
    private sealed class Helper(string cachePath, string minimumAppVersion = "") : AgentSocketService.AgentSocketServiceBase
    {
        public int Streams;

        /// <summary>What each event stream sends before it stays open.</summary>
        public ServiceEventsResponse? OnStream { get; init; }

        public override Task<HealthResponse> Health(HealthRequest request, ServerCallContext context) =>
            Task.FromResult(new HealthResponse { AgentId = "agent-1", MinimumAppVersion = minimumAppVersion });

        public override Task<GetCurrentSettingsResponse> GetCurrentSettings(GetCurrentSettingsRequest request, ServerCallContext context) =>
            Task.FromResult(new GetCurrentSettingsResponse { CurrentSettings = new CurrentSettings { VfsCachePath = cachePath } });

        public System.Collections.Concurrent.ConcurrentQueue<TrackEventRequest> Tracked { get; } = new();

        public override Task<TrackEventResponse> TrackEvent(TrackEventRequest request, ServerCallContext context)
        {
            Tracked.Enqueue(request);
            return Task.FromResult(new TrackEventResponse { Accepted = true });
        }

        public override async Task ServiceEvents(ServiceEventsRequest request, IServerStreamWriter<ServiceEventsResponse> responseStream, ServerCallContext context)
        {
            Interlocked.Increment(ref Streams);
            if (OnStream is { } first) await responseStream.WriteAsync(first);
            await Task.Delay(Timeout.Infinite, context.CancellationToken);
        }
    }

    [Fact]
    public async Task Bootstrap_connects_to_the_helper_and_turns_ready()
    {
        await using var helper = await FakeHelper.StartAsync(new Helper("/cache"));
        var manager = new HelperManager(helper.PipeName, true);

        await manager.BootstrapAsync();

        Assert.Equal(HelperPhase.Ready, manager.Phase);
        Assert.Equal("agent-1", manager.LocalAgentId);
        Assert.Equal("/cache", manager.SettingsStore.Current?.VfsCachePath);
        await manager.ShutdownAsync();
    }

    [Fact]
    public async Task A_dropped_stream_is_reconnected_and_followed_again()
    {
        var first = await FakeHelper.StartAsync(new Helper("/before"));
        var manager = new HelperManager(first.PipeName, true);
        var phases = new List<HelperPhase>();
        manager.PropertyChanged += (_, e) => { if (e.PropertyName == nameof(HelperManager.Phase)) lock (phases) phases.Add(manager.Phase); };
        await manager.BootstrapAsync();

        // The helper goes away, its stream breaks, and it comes back on the same pipe.
        await first.DisposeAsync();
        var restarted = new Helper("/after") { OnStream = new() { VfsStatus = VfsStatus.Running } };
        await using var second = await FakeHelper.StartAsync(restarted, first.PipeName);

        await Eventually.True(() => manager.VfsStatus == VfsStatus.Running, 20_000);
        Assert.Equal(HelperPhase.Ready, manager.Phase);
        Assert.Equal("/after", manager.SettingsStore.Current?.VfsCachePath);
        lock (phases) Assert.Contains(HelperPhase.Reconnecting, phases);
        await manager.ShutdownAsync();
    }

    [Fact]
    public async Task A_helper_that_requires_a_newer_app_stops_at_update_required()
    {
        var service = new Helper("/cache", minimumAppVersion: "999.0");
        await using var helper = await FakeHelper.StartAsync(service);
        var manager = new HelperManager(helper.PipeName, true) { AppVersion = AppVersionGate.Current, MinimumVersionEvaluator = AppVersionGate.IsBelow };

        await manager.BootstrapAsync();

        Assert.Equal(HelperPhase.UpdateRequired, manager.Phase);
        Assert.Equal("999.0", manager.MinimumVersion);
        Assert.Equal(0, service.Streams);
    }

    [Fact]
    public async Task Analytics_sent_before_the_helper_is_ready_are_delivered_once_it_is()
    {
        var service = new Helper("/cache");
        await using var helper = await FakeHelper.StartAsync(service);
        var manager = new HelperManager(helper.PipeName, true);
        var amplitude = new AmplitudeEvents(manager);

        amplitude.Send("link_opened", new Dictionary<string, string> { ["kind"] = "upload" });
        await Task.Delay(100);
        Assert.Empty(service.Tracked);
        await manager.BootstrapAsync();

        await Eventually.True(() => !service.Tracked.IsEmpty, 20_000);
        Assert.True(service.Tracked.TryPeek(out var tracked));
        Assert.Equal("link_opened", tracked.EventType);
        Assert.Equal("upload", tracked.Properties["kind"]);
        await manager.ShutdownAsync();
    }

    [Theory]
    [InlineData("0.1", false)]
    [InlineData("999.0-beta.1", true)]
    [InlineData("not a version", false)]
    public void AppVersionGate_blocks_only_below_a_readable_minimum(string minimum, bool below) =>
        Assert.Equal(below, AppVersionGate.IsBelow(minimum));

    [Theory]
    [InlineData(3, 4_000)]
    [InlineData(int.MaxValue, 30_000)]
    public void BackoffFor_doubles_from_half_a_second_up_to_thirty(int attempt, int milliseconds) =>
        Assert.Equal(TimeSpan.FromMilliseconds(milliseconds), HelperManager.BackoffFor(attempt));

    /// <summary>Answers no call: every one fails at once as unimplemented.</summary>
    private sealed class Unanswering : AgentSocketService.AgentSocketServiceBase;

    [Fact]
    public async Task A_helper_that_stops_answering_raises_the_retry_notice()
    {
        var first = await FakeHelper.StartAsync(new Helper("/cache"));
        var manager = new HelperManager(first.PipeName, true);
        var changes = new List<string?>();
        manager.PropertyChanged += (_, e) => { lock (changes) changes.Add(e.PropertyName); };
        await manager.BootstrapAsync();

        await first.DisposeAsync();
        await using var second = await FakeHelper.StartAsync(new Unanswering(), first.PipeName);

        // The flag is set before its change is raised, on a pool thread: wait for the change itself.
        await Eventually.True(() => { lock (changes) return changes.Contains(nameof(HelperManager.IsRetrying)); }, 20_000);
        Assert.True(manager.IsRetrying);
        Assert.Equal(HelperPhase.Reconnecting, manager.Phase);
        await manager.ShutdownAsync();
    }

    [Fact]
    public async Task A_degraded_local_store_becomes_a_failed_startup_task_offering_a_restart()
    {
        var degraded = new LocalStoreHealth { State = LocalStoreState.Degraded, Context = LocalStoreContext.Sris };
        await using var helper = await FakeHelper.StartAsync(new Helper("/cache") { OnStream = new() { LocalStoreHealth = degraded } });
        var manager = new HelperManager(helper.PipeName, true);

        await manager.BootstrapAsync();

        await Eventually.True(() => manager.Phase == HelperPhase.RunningStartupTasks, 20_000);
        var task = Assert.Single(manager.StartupTasks);
        Assert.Equal(StartupTaskState.Failed, task.State);
        Assert.Equal(StartupTaskAction.Restart, task.Failure?.Action);
        await manager.ShutdownAsync();
    }
}
