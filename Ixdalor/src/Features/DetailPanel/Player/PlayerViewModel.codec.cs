using System.Collections.Immutable;
using CodecRequirements.V1;
using CommunityToolkit.Mvvm.Input;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Features.CodecRequirements;
using Ixdalor.Services;
using Ixdalor.Services.Player;

namespace Ixdalor.Features.DetailPanel.Player;

/// <summary>
/// Codec setup steps shown while playback waits on a codec install.
/// </summary>
public sealed partial class PlayerViewModel
{
    private const string CodecLogCategory = "PlayerCodecRequirements";

    /// <summary>The open presentation while playback waits on a codec install, else <c>null</c>.</summary>
    private Presentation? _setupPresentation;

    /// <summary>SRI of the wait <see cref="_setupPresentation"/> belongs to, for viewer-driven notices.</summary>
    private string? _setupSri;

    /// <summary>First presentation of the current wait, for the elapsed note and adaptive polling.</summary>
    private DateTimeOffset _setupWaitingSince;

    /// <summary>Cancels the scheduled retry while setup is pending, or <c>null</c> when none is scheduled.</summary>
    private CancellationTokenSource? _setupReopenCts;

    public PlayerCodecContext? CodecContext { get; set; }

    /// <summary>Open setup steps while playback is expected, otherwise <c>null</c>.</summary>
    public StepList? CodecSteps =>
        _setupPresentation?.Next is Next.Recheck or Next.Blocked ? _setupPresentation.Steps : null;

    [RelayCommand]
    private async Task NotifyCodecSourceAsync()
    {
        // The helper and SRI are captured before the await, so a wait that ends or moves to
        // another clip meanwhile is still notified as the one the viewer saw.
        var helper = _helper;
        var sri = _setupSri;
        // Notify is offered only while steps are open, so a presentation whose next move is
        // neither Recheck nor Blocked ends here.
        if (helper is null || sri is null || CodecSteps is not { } steps) return;
        var context = CodecContext;

        if (!await CodecRequirementsLoader.NotifyAsync(
                helper,
                sri,
                steps.NotifyRequirements,
                context?.RequesterName(),
                context?.ThisComputerName() ?? string.Empty))
        {
            // When the notify fails, no retry is started and the setup card stays as it was.
            IxdalorLog.Warn(CodecLogCategory, $"Notify User was not sent for {sri}.", nameof(NotifyCodecSourceAsync));
            return;
        }
        // The retry runs only if the wait still belongs to the same clip after the await, so a
        // clip opened meanwhile is not reopened.
        if (_setupSri == sri) RetryCommand.Execute(null);
    }

    /// <summary>Project the machine's setup failure into the stateless setup-step card.</summary>
    private void TrackSetupFailure(PlayerMachineSnapshot? prev, PlayerMachineSnapshot next)
    {
        // Any other session phase, such as Recovering or loading, leaves the setup card and its
        // scheduled retry untouched.
        switch (next.Session)
        {
            // A new presentation is built only on the edge into a NeedsSetup failure. A snapshot
            // that stays in that failure would otherwise rebuild the card and restart its retry
            // timer on every pump tick.
            case PlayerSessionPhase.Failed
                when next.SessionFailureKind == PlayerSessionFailureKind.NeedsSetup:
                if (prev is not { Session: PlayerSessionPhase.Failed }
                    || prev?.SessionFailureKind != PlayerSessionFailureKind.NeedsSetup)
                    PresentSetupFailure();
                break;

            // This arm sits after the guarded arm, so it catches every failure of another kind and
            // closes the setup wait.
            case PlayerSessionPhase.Failed:
            case PlayerSessionPhase.Ready:
            case PlayerSessionPhase.Degraded:
                EndSetupWait();
                break;
        }
    }

    /// <summary>
    /// Nothing is shown unless the player, the setup-step bytes and the current clip are all
    /// present. A wait that is already open stays as it was.
    /// </summary>
    private void PresentSetupFailure()
    {
        if (_player is not { } player ||
            player.ReadSetupSteps() is not { } bytes ||
            _currentEntry is not { } entry) return;

        var sri = ClipSri(entry);
        var now = DateTimeOffset.Now;
        // The wait start resets only when the clip changes, so retries of the same clip build up
        // elapsed time for the note and the adaptive polling.
        if (_setupSri != sri) _setupWaitingSince = now;

        _setupPresentation = CodecRequirementsLoader.PresentSetupSteps(
            bytes,
            sri,
            entry.AgentId,
            _localAgentId,
            entry.AgentId is { } agent ? CodecContext?.ComputerName(agent) : null,
            now,
            _setupWaitingSince);
        // The SRI is set after the presentation is built, so the comparison above still sees the
        // previous wait.
        _setupSri = sri;
        RaiseCodecChanged();
        // Each new presentation replaces the retry timer of the one before.
        ScheduleSetupReopen(_setupPresentation);
    }

    private void ScheduleSetupReopen(Presentation presentation)
    {
        CancelSetupReopen();
        // A retry is scheduled only for a Recheck presentation with a nonzero delay. Blocked
        // and a zero delay leave the viewer to act.
        if (presentation.Next != Next.Recheck || presentation.RecheckAfterMs == 0) return;

        var cts = new CancellationTokenSource();
        _setupReopenCts = cts;
        _ = ReopenAfterAsync(TimeSpan.FromMilliseconds(presentation.RecheckAfterMs), cts.Token);
    }

    private async Task ReopenAfterAsync(TimeSpan delay, CancellationToken token)
    {
        try { await Task.Delay(delay, token).ConfigureAwait(true); }
        catch (OperationCanceledException) { return; }
        // A cancel that lands just as the delay finishes is caught here, since Delay may already
        // have completed.
        if (token.IsCancellationRequested) return;

        // The retry runs only if the machine is still waiting on setup, so a session that
        // recovered on its own or failed another way is not reopened.
        if (_machine is { Session: PlayerSessionPhase.Failed, SessionFailureKind: PlayerSessionFailureKind.NeedsSetup })
            RetryCommand.Execute(null);
    }

    private void EndSetupWaitIfOtherClip(FolderEntry entry)
    {
        // Opening the same clip keeps its wait and the elapsed time it has built up.
        if (_setupSri is not null && _setupSri != ClipSri(entry)) EndSetupWait();
    }

    private void EndSetupWait()
    {
        CancelSetupReopen();
        // When there was no wait, no change notice is raised, so an empty wait does not make
        // bindings redraw.
        if (_setupPresentation is null && _setupSri is null) return;
        _setupPresentation = null;
        _setupSri = null;
        RaiseCodecChanged();
    }

    private void RaiseCodecChanged() => OnPropertyChanged(nameof(CodecSteps));

    private void CancelSetupReopen()
    {
        _setupReopenCts?.Cancel();
        _setupReopenCts?.Dispose();
        _setupReopenCts = null;
    }
}
