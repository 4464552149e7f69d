/*
 * Startup task states, from Pending and Running to their end states.
 */
namespace Ixdalor.Services;

public enum StartupTaskState
{
    Pending,

    Running,

    Completed,

    Interrupted,

    Failed,

    Other,
}
