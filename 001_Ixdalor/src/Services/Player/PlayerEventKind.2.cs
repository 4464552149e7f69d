namespace Ixdalor.Services.Player;

/// <summary>
/// Kinds of player event; AssetUnavailable is reported separately from Error.
/// </summary>
public enum PlayerEventKind
{
    Error,

    Warning,

    AssetUnavailable
}
