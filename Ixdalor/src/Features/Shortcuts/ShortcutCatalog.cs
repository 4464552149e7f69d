using Windows.System;

namespace Ixdalor.Features.Shortcuts;

/// <summary>
/// Every keyboard shortcut of the app, by section. The views match key events against these
/// entries, and the cheat sheet lists <see cref="All"/> in section order.
/// </summary>
internal static class ShortcutCatalog
{
    private const VirtualKeyModifiers Ctrl = VirtualKeyModifiers.Control;
    private const VirtualKeyModifiers Shift = VirtualKeyModifiers.Shift;
    private const VirtualKeyModifiers Alt = VirtualKeyModifiers.Menu;

    public static WindowShortcuts Window { get; } = new();
    public static FileBrowserShortcuts FileBrowser { get; } = new();
    public static ImageViewerShortcuts ImageViewer { get; } = new();
    public static CommentsShortcuts Comments { get; } = new();
    public static PlayerShortcuts Player { get; } = new();

    /// <summary>All shortcuts, sections in <see cref="ShortcutSection"/> order.</summary>
    public static IReadOnlyList<Shortcut> All { get; } =
    [
        Window.NewWindow, Window.NewWindowFromFolder, Window.Refresh,
        FileBrowser.FocusSearch, FileBrowser.HistoryBack, FileBrowser.HistoryForward, FileBrowser.Open,
        FileBrowser.OpenSelectedFolder, FileBrowser.Rename, FileBrowser.ZoomIn, FileBrowser.ZoomOut,
        FileBrowser.ZoomReset,
        ImageViewer.ZoomIn, ImageViewer.ZoomOut, ImageViewer.Fullscreen, ImageViewer.ExitFullscreen,
        ImageViewer.StepSelectionPrevious, ImageViewer.StepSelectionNext,
        Comments.Compose, Comments.MarkIn, Comments.MarkOut, Comments.Cancel,
        Player.PlayPause, Player.ShuttleForward, Player.ToggleLoop, Player.Fullscreen, Player.ExitFullscreen,
        Player.SeekBack10s, Player.SeekForward10s, Player.Step10Back, Player.Step10Forward, Player.StepBack,
        Player.StepForward, Player.Reload, Player.TogglePanel,
    ];

    private static KeyChord K(VirtualKey key, VirtualKeyModifiers modifiers = VirtualKeyModifiers.None) => new(key, modifiers);

    internal sealed class WindowShortcuts
    {
        private const ShortcutSection S = ShortcutSection.Window;
        private const ShortcutScope Scope = ShortcutScope.App;

        public Shortcut NewWindow { get; } = new("Open a new window", S, Scope, K(VirtualKey.N, Ctrl));
        public Shortcut NewWindowFromFolder { get; } = new("Open the current folder in a new window", S, Scope, K(VirtualKey.N, Ctrl | Shift));
        public Shortcut Refresh { get; } = new("Refresh", S, Scope, K(VirtualKey.R, Ctrl), K(VirtualKey.F5));
    }

    internal sealed class FileBrowserShortcuts
    {
        private const ShortcutSection S = ShortcutSection.FileBrowser;
        private const ShortcutScope Scope = ShortcutScope.Files;

        public Shortcut FocusSearch { get; } = new("Search", S, Scope, K(VirtualKey.F, Ctrl));
        public Shortcut HistoryBack { get; } = new("Go back", S, Scope, K(VirtualKey.Left, Alt), K(VirtualKey.GoBack));
        public Shortcut HistoryForward { get; } = new("Go forward", S, Scope, K(VirtualKey.Right, Alt), K(VirtualKey.GoForward));
        public Shortcut Open { get; } = new("Open", S, Scope, K(VirtualKey.Enter));
        public Shortcut OpenSelectedFolder { get; } = new("Open the selected folder", S, Scope, K(VirtualKey.Down, Ctrl));
        public Shortcut Rename { get; } = new("Rename", S, Scope, K(VirtualKey.F2));
        public Shortcut ZoomIn { get; } = new("Bigger thumbnails", S, Scope, K(Keys.OemPlus, Ctrl), K(VirtualKey.Add, Ctrl));
        public Shortcut ZoomOut { get; } = new("Smaller thumbnails", S, Scope, K(Keys.OemMinus, Ctrl), K(VirtualKey.Subtract, Ctrl));
        public Shortcut ZoomReset { get; } = new("Reset thumbnail size", S, Scope, K(VirtualKey.Number0, Ctrl), K(VirtualKey.NumberPad0, Ctrl));
    }

    internal sealed class ImageViewerShortcuts
    {
        private const ShortcutSection S = ShortcutSection.ImageViewer;
        private const ShortcutScope Scope = ShortcutScope.Files;

        public Shortcut ZoomIn { get; } = new("Zoom in", S, Scope, K(Keys.OemPlus), K(VirtualKey.Add));
        public Shortcut ZoomOut { get; } = new("Zoom out", S, Scope, K(Keys.OemMinus), K(VirtualKey.Subtract));
        public Shortcut Fullscreen { get; } = new("Toggle full screen", S, Scope, K(VirtualKey.F));
        public Shortcut ExitFullscreen { get; } = new("Leave full screen", S, Scope, K(VirtualKey.Escape));
        public Shortcut StepSelectionPrevious { get; } = new("Previous image (full screen)", S, Scope, K(VirtualKey.Left));
        public Shortcut StepSelectionNext { get; } = new("Next image (full screen)", S, Scope, K(VirtualKey.Right));
    }

    internal sealed class CommentsShortcuts
    {
        private const ShortcutSection S = ShortcutSection.Comments;
        private const ShortcutScope Scope = ShortcutScope.Player;

        public Shortcut Compose { get; } = new("New comment", S, Scope, K(VirtualKey.C));
        public Shortcut MarkIn { get; } = new("Mark in", S, Scope, K(VirtualKey.I));
        public Shortcut MarkOut { get; } = new("Mark out", S, Scope, K(VirtualKey.O));
        public Shortcut Cancel { get; } = new("Discard the marker", S, Scope, K(VirtualKey.Escape));
    }

    internal sealed class PlayerShortcuts
    {
        private const ShortcutSection S = ShortcutSection.Player;
        private const ShortcutScope Scope = ShortcutScope.Player;

        public Shortcut PlayPause { get; } = new("Play / pause", S, Scope, K(VirtualKey.Space), K(VirtualKey.K));
        public Shortcut ShuttleForward { get; } = new("Play forward, faster each press", S, Scope, K(VirtualKey.L));
        public Shortcut ToggleLoop { get; } = new("Loop", S, Scope, K(VirtualKey.L, Ctrl));
        public Shortcut Fullscreen { get; } = new("Toggle full screen", S, Scope, K(VirtualKey.F));
        public Shortcut ExitFullscreen { get; } = new("Leave full screen", S, Scope, K(VirtualKey.Escape));
        public Shortcut SeekBack10s { get; } = new("Back 10 seconds", S, Scope, K(VirtualKey.J, Shift));
        public Shortcut SeekForward10s { get; } = new("Forward 10 seconds", S, Scope, K(VirtualKey.L, Shift));
        public Shortcut Step10Back { get; } = new("Back 10 frames", S, Scope, K(VirtualKey.Left, Shift));
        public Shortcut Step10Forward { get; } = new("Forward 10 frames", S, Scope, K(VirtualKey.Right, Shift));
        public Shortcut StepBack { get; } = new("Back one frame", S, Scope, K(VirtualKey.Left));
        public Shortcut StepForward { get; } = new("Forward one frame", S, Scope, K(VirtualKey.Right));
        public Shortcut Reload { get; } = new("Reload the video", S, Scope, K(VirtualKey.R, Shift));
        public Shortcut TogglePanel { get; } = new("Show or hide the detail panel", S, Scope, K(VirtualKey.I, Ctrl));
    }
}
