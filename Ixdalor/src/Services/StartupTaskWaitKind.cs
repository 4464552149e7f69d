/*
 * Wait kinds for startup tasks: None, Running or Failed.
 */
namespace Ixdalor.Services;

public enum StartupTaskWaitKind
{
    None,

    Running,

    Failed,
}
