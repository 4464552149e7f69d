using System;

namespace Ixdalor.Services.Player;

/// <summary>
/// The engine declined to make a player; carries the status it reported.
/// </summary>
public sealed class PlayerCreateException : Exception
{
    internal PlayerCreateException(NativePlayer.IxdalorStatus status)
        : base(NativePlayer.Describe(status))
    {
        // Stored as the enum member's name, so callers can match on the status without needing the
        // internal enum type.
        Status = status.ToString();
    }

    public string Status { get; }
}
