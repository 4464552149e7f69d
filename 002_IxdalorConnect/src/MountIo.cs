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
