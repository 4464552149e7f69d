using Ixdalor.Connect;

namespace Ixdalor.Tests.Connect;

public class MountHealthTests
{
    [Fact]
    public async Task A_timeout_trips_the_site_and_the_prober_clears_it_once_the_probe_answers()
    {
        // The prober's waits are held until the test lets them go; its first probe times out
        // again, the second answers.
        var answers = new Queue<MountOutcome>([MountOutcome.Timeout, MountOutcome.Ok]);
        var waits = new TaskCompletionSource();
        await using var health = new MountHealth(
            (_, _) => Task.FromResult(answers.Dequeue()), _ => TimeSpan.Zero, (_, _) => waits.Task);
        var cleared = new TaskCompletionSource();
        health.Changed += transition =>
        {
            if (transition == MountHealth.MountTransition.Cleared) cleared.TrySetResult();
        };

        health.Report("pc", @"Z:\pc", MountOutcome.Timeout);
        Assert.True(health.IsDegraded("pc"));
        Assert.False(await health.EnsureUsableAsync("pc", @"Z:\pc"));

        waits.SetResult();
        await cleared.Task.WaitAsync(TimeSpan.FromSeconds(10));
        Assert.False(health.IsDegraded("pc"));
        Assert.Empty(answers);
    }

    [Fact]
    public async Task A_degraded_root_fails_every_site_fast_until_a_non_timeout_clears_it()
    {
        var probes = 0;
        await using var health = new MountHealth(
            (_, _) => { Interlocked.Increment(ref probes); return new TaskCompletionSource<MountOutcome>().Task; },
            _ => TimeSpan.FromHours(1));

        health.Report(MountHealth.RootKey, @"Z:\", MountOutcome.Timeout);

        Assert.True(health.IsDegraded("pc"));
        Assert.True(health.IsAnyDegraded);
        Assert.False(await health.EnsureUsableAsync("pc", @"Z:\pc"));
        Assert.Equal(0, probes);

        health.Report(MountHealth.RootKey, @"Z:\", MountOutcome.Faulted);
        Assert.False(health.IsDegraded("pc"));
        Assert.False(health.IsAnyDegraded);
    }

    [Fact]
    public async Task Concurrent_callers_share_one_probe_and_its_timeout_trips_the_site()
    {
        var probes = 0;
        var answer = new TaskCompletionSource<MountOutcome>();
        await using var health = new MountHealth(
            (_, _) => { Interlocked.Increment(ref probes); return answer.Task; },
            _ => TimeSpan.FromHours(1));

        var first = health.EnsureUsableAsync("pc", @"Z:\pc");
        var second = health.EnsureUsableAsync("pc", @"Z:\pc");
        answer.SetResult(MountOutcome.Timeout);

        Assert.Equal(new[] { false, false }, await Task.WhenAll(first, second));
        Assert.Equal(1, probes);
        Assert.True(health.IsDegraded("pc"));
        Assert.False(health.IsDegraded(MountHealth.RootKey));
    }

    [Fact]
    public async Task A_prober_whose_probe_throws_is_replaced_and_the_next_probe_clears_the_site()
    {
        // The prober's waits are cut to a millisecond; its first probe fails with an I/O error, the
        // next one answers.
        var probes = 0;
        await using var health = new MountHealth(
            (_, _) => Interlocked.Increment(ref probes) == 1
                ? throw new IOException("device not ready")
                : Task.FromResult(MountOutcome.Ok),
            _ => TimeSpan.Zero, (_, ct) => Task.Delay(1, ct));
        var cleared = new TaskCompletionSource();
        health.Changed += transition =>
        {
            if (transition == MountHealth.MountTransition.Cleared) cleared.TrySetResult();
        };

        health.Report("pc", @"Z:\pc", MountOutcome.Timeout);

        await cleared.Task.WaitAsync(TimeSpan.FromSeconds(10));
        Assert.False(health.IsDegraded("pc"));
        Assert.Equal(2, probes);
    }
}
