using Ixdalor.Connect;

namespace Ixdalor.Tests.Connect;

public class MountIoTests
{
    [Fact]
    public async Task A_call_past_its_deadline_is_a_timeout_with_no_value_and_reports_slow_once()
    {
        using var hung = new ManualResetEventSlim();
        var slow = 0;
        var metrics = new List<(string Site, string Outcome)>();
        MountIo.MetricSink = (site, outcome, _) => { lock (metrics) metrics.Add((site, outcome)); };
        try
        {
            var result = await MountIo.RunAsync(() => { hung.Wait(TimeSpan.FromSeconds(30)); return 42; },
                new MountIoRequest("test.hang", TimeSpan.FromSeconds(2),
                    TimeSpan.FromMilliseconds(20), () => Interlocked.Increment(ref slow)));

            Assert.Equal(new MountResult<int>(MountOutcome.Timeout, 0), result);
            Assert.False(result.IsOk);
            Assert.Equal(1, slow);
            lock (metrics) Assert.Contains(("test.hang", "timeout"), metrics);
        }
        finally
        {
            MountIo.MetricSink = null;
            hung.Set();
        }
    }

    [Fact]
    public async Task A_call_within_its_deadline_returns_its_value_and_a_throwing_one_is_faulted()
    {
        var request = new MountIoRequest("test.exists", TimeSpan.FromSeconds(10));

        Assert.Equal(new MountResult<MountEntryKind>(MountOutcome.Ok, MountEntryKind.Directory),
            await MountIo.RunAsync(() => MountProbe.Classify(Path.GetTempPath()), request));
        Assert.Equal(MountOutcome.Faulted,
            (await MountIo.RunAsync<int>(() => throw new IOException("boom"), request)).Outcome);
    }

    [Fact]
    public async Task Cancelling_the_caller_ends_the_call_without_an_outcome()
    {
        using var hung = new ManualResetEventSlim();
        using var cts = new CancellationTokenSource(TimeSpan.FromMilliseconds(50));
        try
        {
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => MountIo.RunAsync(
                () => hung.Wait(Timeout.Infinite), new MountIoRequest("test.cancel", TimeSpan.FromMinutes(1)), cts.Token));
        }
        finally
        {
            hung.Set();
        }
    }
}
