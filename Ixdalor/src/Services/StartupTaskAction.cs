/*
 * Action tied to a startup task: None, ContactSupport, Restart or Other.
 */
namespace Ixdalor.Services;

public enum StartupTaskAction
{
    None,

    ContactSupport,

    Restart,

    Other,
}
