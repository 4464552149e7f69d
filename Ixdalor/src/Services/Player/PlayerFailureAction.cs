/*
 * Follow-up action to offer after a player failure, or None.
 */
namespace Ixdalor.Services.Player;

public enum PlayerFailureAction
{
    None,

    Reconnect,

    ContactSupport,

    AwaitFile,

    Setup
}
