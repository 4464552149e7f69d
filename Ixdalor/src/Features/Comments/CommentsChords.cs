using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Input;
using Ixdalor.Features.Shortcuts;

namespace Ixdalor.Features.Comments;

// Composer chords: Compose opens a new comment, Mark In drops or moves a seed marker at the
// playhead, Mark Out opens or extends a marker and opens the composer, and Cancel discards it.
internal static class CommentsChords
{
    internal readonly record struct Context(
        CommentsSession Session,
        CommentComposerViewModel Composer,
        Action RevealPanel,
        Action FocusComposer,
        Action PausePlayback,
        Func<bool> TryComposerEscapeRepeat);

    /// <summary>
    /// Chords are tried in this order and the first match wins, so a key that matched two chords
    /// would only ever reach the earlier one. Cancel alone can match yet return false.
    /// </summary>
    internal static bool TryHandle(Context context, KeyRoutedEventArgs e) =>
        ShortcutCatalog.Comments.Compose.Matches(e) ? Compose(context)
        : ShortcutCatalog.Comments.MarkIn.Matches(e) ? MarkIn(context)
        : ShortcutCatalog.Comments.MarkOut.Matches(e) ? MarkOut(context)
        : ShortcutCatalog.Comments.Cancel.Matches(e) && Cancel(context);

    // New comment for the selected item: reveal the panel, clear the comment selection, begin
    // composing (pausing playback when BeginCompose returns false) and focus the composer.
    private static bool Compose(Context context)
    {
        // Null or empty selection leaves the key unhandled, so nothing is revealed or cleared.
        if (context.Session.SelectedSri is not { Length: > 0 })
        {
            return false;
        }
        context.RevealPanel();
        context.Session.ClearCommentSelection();
        // Playback is paused only when BeginCompose reports false; a true result leaves playback
        // as it is.
        if (!context.Session.BeginCompose(returnsFocusToPlayer: true))
        {
            context.PausePlayback();
        }

        context.FocusComposer();
        return true;
    }

    // Mark in at the composer's playhead: with a marker, move its start there and enable playback
    // tracking; without one, drop a seed marker.
    private static bool MarkIn(Context context)
    {
        // No playhead time means the chord is not handled and the marker is left untouched.
        if (context.Composer.CurrentPlayheadMilliseconds() is not { } millis)
        {
            return false;
        }

        // An existing marker keeps its end and only gets a new start; a fresh drop takes its
        // minimum from context, unlike Mark Out.
        if (context.Session.ComposingMarker is not null)
        {
            context.Session.MoveComposingMarkerStart(millis);
            context.Session.EnableComposingMarkerPlaybackTracking();
        }
        else
        {
            context.Session.DropComposingMarker(millis, tracksPlayback: true);
        }

        return true;
    }

    // Mark out at the composer's playhead: without a marker, drop one; with one, extend it. Then
    // pause playback, reveal the panel, clear the selection, begin composing and focus the composer.
    private static bool MarkOut(Context context)
    {
        if (context.Composer.CurrentPlayheadMilliseconds() is not { } millis)
        {
            return false;
        }

        if (context.Session.ComposingMarker is null)
        {
            context.Session.DropComposingMarker(millis, tracksPlayback: false);
        }
        else
        {
            context.Session.ExtendComposingMarker(millis);
        }
        // Unlike Compose, playback is paused unconditionally here and BeginCompose's result is
        // ignored.
        context.PausePlayback();
        context.RevealPanel();
        context.Session.ClearCommentSelection();
        context.Session.BeginCompose(returnsFocusToPlayer: true);
        context.FocusComposer();
        return true;
    }

    // Cancel: a handled escape repeat wins; otherwise discard the composing marker if there is one.
    private static bool Cancel(Context context)
    {
        // The escape repeat is checked first, so while it handles the key an existing marker
        // survives.
        if (context.TryComposerEscapeRepeat())
        {
            return true;
        }
        if (context.Session.ComposingMarker is null)
        {
            return false;
        }
        context.Session.DiscardComposingMarker();
        return true;
    }
}
