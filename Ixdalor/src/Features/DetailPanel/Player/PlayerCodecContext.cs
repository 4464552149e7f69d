namespace Ixdalor.Features.DetailPanel.Player;

/// <summary>
/// What the codec-setup card asks of the shell: a computer's name by agent id, the signed-in
/// user's name, and this computer's name. Each answers at the time it is called.
/// </summary>
public sealed record PlayerCodecContext(
    Func<Guid, string?> ComputerName,
    Func<string?> RequesterName,
    Func<string?> ThisComputerName);
