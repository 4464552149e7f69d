namespace Ixdalor.Connect;

/// <summary>The time bounds every mount read and probe shares, so a trip and its clearing follow
/// one standard.</summary>
public static class MountTimeouts
{
    /// <summary>How long a mount read, probe or shell hand-off may take before it counts as a
    /// <see cref="MountOutcome.Timeout"/>.</summary>
    public static readonly TimeSpan Verdict = TimeSpan.FromSeconds(8);

    /// <summary>How long a foreground call runs before its slow feedback (a progress notice)
    /// shows.</summary>
    public static readonly TimeSpan SlowFeedback = TimeSpan.FromMilliseconds(500);

    /// <summary>The shortest wait between two recovery probes of a degraded site, whatever the
    /// backoff asks for.</summary>
    public static readonly TimeSpan ProbeCadenceFloor = TimeSpan.FromSeconds(1);
}
