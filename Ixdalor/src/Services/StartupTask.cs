namespace Ixdalor.Services;

/// <summary>
/// One step the app runs before the helper can start (e.g. installing a prerequisite), as the
/// startup screen shows it. A record, so the screen can tell an unchanged list from a new one.
/// </summary>
public sealed record StartupTask(
    string? Title,
    StartupTaskState State,
    string? Detail = null,
    StartupTask.ProgressInfo? Progress = null,
    StartupTask.FailureInfo? Failure = null)
{
    /// <summary>How far a running task is; no fraction shows an indeterminate bar.</summary>
    public sealed record ProgressInfo(double? Fraction);

    /// <summary>What went wrong and what the user can do about it.</summary>
    public sealed record FailureInfo(string Message, StartupTaskAction Action);
}
