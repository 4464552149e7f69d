namespace Ixdalor.Services.Player;

/// <summary>
/// Kind tells which of status, track or error a PlayerEvent carries.
/// </summary>
public enum PlayerEventKind
{
    Status, Track, Error
}

/// <summary>
/// Message is free text; its meaning depends on Kind.
/// </summary>
public readonly record struct PlayerEvent(PlayerEventKind Kind, string Message);
