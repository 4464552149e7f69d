/*
 * Helper lifecycle phases covering install, start, connection, reclaim, update and startup-task
 * steps, plus the failure states.
 */
namespace Ixdalor.Services;

public enum HelperPhase
{
    Initializing,

    Installing,

    Starting,

    Connecting,

    Reconnecting,

    Ready,

    Failed,

    ReclaimingHelper,

    ReclaimFailed,

    StaleServiceInstalled,

    UpdateRequired,

    RunningStartupTasks,
}
