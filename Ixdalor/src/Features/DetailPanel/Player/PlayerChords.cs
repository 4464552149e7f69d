/*
 * Maps a key event to at most one player action. Shortcuts from ShortcutCatalog.Player are tested
 * in a fixed order, and the first match calls its view-model method and returns true. If nothing
 * matches, it returns false so the key can be handled elsewhere.
 */
using Microsoft.UI.Xaml.Input;
using Ixdalor.Features.Shortcuts;

namespace Ixdalor.Features.DetailPanel.Player;

/// <summary>Player transport chords, mapped to intent methods on the view-model.</summary>
internal static class PlayerChords
{
    internal static bool TryHandle(PlayerViewModel vm, KeyRoutedEventArgs e)
    {
        var player = ShortcutCatalog.Player;
        // If two chords match one event, the earlier test wins; for example, ten-frame steps are
        // tried before single-frame steps.
        if (player.PlayPause.Matches(e)) vm.KeyTogglePlayPause();
        else if (player.ShuttleForward.Matches(e)) vm.KeyShuttleForward();
        else if (player.ToggleLoop.Matches(e)) vm.KeyToggleLoop();
        else if (player.Fullscreen.Matches(e)) vm.KeyToggleFullscreen();
        else if (player.ExitFullscreen.Matches(e)) vm.KeyExitFullscreen();
        else if (player.SeekBack10s.Matches(e)) vm.KeySeekSeconds(-10);
        else if (player.SeekForward10s.Matches(e)) vm.KeySeekSeconds(10);
        else if (player.Step10Back.Matches(e)) vm.KeyStepFrames(-10);
        else if (player.Step10Forward.Matches(e)) vm.KeyStepFrames(10);
        else if (player.StepBack.Matches(e)) vm.KeyStepFrames(-1);
        else if (player.StepForward.Matches(e)) vm.KeyStepFrames(1);
        else if (player.Reload.Matches(e)) vm.KeyReload();
        else return false;
        return true;
    }
}
