using System.Diagnostics;

namespace Ixdalor.Connect;

/// <summary>A mount I/O outcome: the three-way classification plus, on
/// <see cref="MountOutcome.Ok"/>, the delegate's result. A timeout carries
/// <c>(Timeout, default)</c>, never a synthesized result.</summary>
/// <typeparam name="T">The delegate's result type.</typeparam>
public readonly record struct MountResult<T>(MountOutcome Outcome, T Value)
{
    /// <summary>Whether the delegate completed normally — <see cref="Value"/> is meaningful.</summary>
    public bool IsOk => Outcome == MountOutcome.Ok;
}

/// <summary>One deadline-bounded mount I/O call's contract.</summary>
/// <param name="Site">Stable identity for logs and diagnostics (e.g. <c>"mount.exists"</c>).</param>
/// <param name="Deadline">The caller's overall bound on the call.</param>
/// <param name="SlowAfter">Optional — when set, <paramref name="OnSlow"/> fires once if the call
/// has not completed after this delay, letting a caller start racing a fallback path in advance
/// of the full <paramref name="Deadline"/> expiring.</param>
/// <param name="OnSlow">Invoked once, only if the call is still pending at
/// <paramref name="SlowAfter"/>.</param>
/// <param name="Apartment">The thread's COM apartment state; defaults to
/// <see cref="MountApartment.Mta"/>.</param>
public sealed record MountIoRequest(
    string Site,
    TimeSpan Deadline,
    TimeSpan? SlowAfter = null,
    Action? OnSlow = null,
    MountApartment Apartment = MountApartment.Mta);

/// <summary>How one mount I/O call ended.</summary>
public enum MountOutcome
{
    /// <summary>The delegate completed within the deadline; its result is meaningful.</summary>
    Ok,

    /// <summary>The deadline passed first: the mount did not answer, so the site is treated as
    /// unresponsive.</summary>
    Timeout,

    /// <summary>The delegate threw within the deadline.</summary>
    Faulted,
}

/// <summary>The COM apartment a mount I/O thread runs in.</summary>
public enum MountApartment
{
    /// <summary>The multithreaded apartment, for plain filesystem calls.</summary>
    Mta,

    /// <summary>A single-threaded apartment, for shell calls that require one.</summary>
    Sta,
}

/// <summary>
/// Runs one blocking mount call under a deadline. A hung network or virtual-drive call cannot be
/// cancelled, so each call gets its own background thread: the caller gets a
/// <see cref="MountOutcome.Timeout"/> when the deadline passes and the thread is left to finish
/// (or hang) on its own, never holding a pool thread or the caller.
/// </summary>
public static class MountIo
{
    private const string LogCategory = nameof(MountIo);

    /// <summary>Observe-only: told <c>(site, outcome, elapsed_ms)</c> for every call that ends
    /// in an outcome; it never changes one.</summary>
    public static Action<string, string, double>? MetricSink { get; set; }

    /// <summary>Runs <paramref name="work"/> bounded by <see cref="MountIoRequest.Deadline"/>.</summary>
    /// <exception cref="OperationCanceledException"><paramref name="ct"/> was cancelled before
    /// an outcome.</exception>
    public static async Task<MountResult<T>> RunAsync<T>(Func<T> work, MountIoRequest request,
        CancellationToken ct = default)
    {
        ct.ThrowIfCancellationRequested();
        var started = Stopwatch.GetTimestamp();
        var completion = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        var thread = new Thread(() =>
        {
            try
            {
                completion.TrySetResult(work());
            }
            catch (Exception ex)
            {
                completion.TrySetException(ex);
            }
        })
        {
            IsBackground = true,
            Name = "mount-io " + request.Site,
        };
        // Apartments exist on Windows only; elsewhere every thread is the same.
        if (OperatingSystem.IsWindows())
        {
            thread.SetApartmentState(request.Apartment == MountApartment.Sta ? ApartmentState.STA : ApartmentState.MTA);
        }
        thread.Start();

        using var slow = request is { SlowAfter: { } slowAfter, OnSlow: { } onSlow }
            ? new Timer(_ =>
            {
                if (!completion.Task.IsCompleted)
                {
                    onSlow();
                }
            }, null, slowAfter, System.Threading.Timeout.InfiniteTimeSpan)
            : null;
        using var deadline = CancellationTokenSource.CreateLinkedTokenSource(ct);
        var expiry = Task.Delay(request.Deadline, deadline.Token);
        var first = await Task.WhenAny(completion.Task, expiry).ConfigureAwait(false);
        deadline.Cancel();

        MountResult<T> result;
        if (first != completion.Task)
        {
            ct.ThrowIfCancellationRequested();
            ConnectLog.Warn(LogCategory, $"'{request.Site}' passed its {request.Deadline.TotalMilliseconds:0} ms deadline.");
            result = new MountResult<T>(MountOutcome.Timeout, default!);
        }
        else if (completion.Task.IsCompletedSuccessfully)
        {
            result = new MountResult<T>(MountOutcome.Ok, completion.Task.Result);
        }
        else
        {
            ConnectLog.Warn(LogCategory, $"'{request.Site}' threw: {completion.Task.Exception?.InnerException?.Message}");
            result = new MountResult<T>(MountOutcome.Faulted, default!);
        }

        MetricSink?.Invoke(request.Site, result.Outcome.ToString().ToLowerInvariant(),
            Stopwatch.GetElapsedTime(started).TotalMilliseconds);
        return result;
    }
}
