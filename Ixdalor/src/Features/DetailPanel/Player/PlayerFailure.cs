using System.Collections.Generic;

namespace Ixdalor.Features.DetailPanel.Player;

/// <summary>플레이어 타일의 실패 표시 상태.</summary>
public sealed record PlayerFailure(
    string Reason,
    IReadOnlyList<PlayerTrack> FailedTracks)
{
    /// <summary>재색인에 의한 일시 정지. 백그라운드 자동 복구 대상.</summary>
    public bool IsSuspend { get; init; }

    /// <summary>실패 배너에 표시할 버튼.</summary>
    public PlayerFailureButton Button { get; init; } = PlayerFailureButton.Retry;

    /// <summary>서버가 내려준 실패 상세 본문(threadId 등 식별자 포함). 없으면 null.</summary>
    public string? Detail { get; init; }
}
