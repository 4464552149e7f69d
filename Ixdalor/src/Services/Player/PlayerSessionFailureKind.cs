/*
 * Kinds of player session failure, from None through setup, file, storage, connection, auth and
 * clock problems.
 */
namespace Ixdalor.Services.Player;

public enum PlayerSessionFailureKind
{
    None,

    Unsupported,

    NeedsSetup,

    FileUnavailable,

    StorageNotResponding,

    ConnectionLost,

    SourceNotDelivering,

    AuthExpired,

    ClockSync,

    Unknown,

    Internal
}
