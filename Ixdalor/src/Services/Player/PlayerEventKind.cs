/*
 * Defines player event categories and an event pairing a kind with its message text.
 */
namespace Ixdalor.Services.Player;

public enum PlayerEventKind
{
    Error,

    Warning,

    AssetUnavailable
}

public readonly record struct PlayerEvent(PlayerEventKind Kind, string Message);
