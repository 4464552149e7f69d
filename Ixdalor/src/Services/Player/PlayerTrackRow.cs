using Ixdalor.Features.DetailPanel.Player;

namespace Ixdalor.Services.Player;

/// <summary>
/// One row of the tracks matrix. <see cref="FlowId"/> is the global flow id; <see cref="Index"/> is
/// the index *within* <see cref="Role"/> (video track 0 / audio track 0 / subtitle track 0),
/// not the absolute stream index.
/// </summary>
public readonly record struct PlayerTrackRow(
    ulong FlowId, PlayerTrackRole Role, int Index, PlayerTrackState State, bool Muted,
    string FailureReason);
