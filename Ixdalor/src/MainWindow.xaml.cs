using System.Runtime.InteropServices;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Input;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.Graphics;
using WinRT.Interop;
using Ixdalor.Core;
using Ixdalor.Core.Models;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Subscription;
using Ixdalor.Features.Shortcuts;
using Ixdalor.Services;

namespace Ixdalor;

public sealed partial class MainWindow
{
    /// <summary>
    /// Window sizes are in device-independent units at 100% scaling and are multiplied by the
    /// window's DPI scale before use, e.g. 1100 × 1.5 = 1650 device pixels at 144 DPI.
    /// </summary>
    private const int DefaultWidth = 1100;
    private const int DefaultHeight = 720;
    /// <summary>
    /// The minimum is enforced both when a saved frame is fitted to the screen and in the
    /// WM_GETMINMAXINFO handler during live resizing.
    /// </summary>
    private const int MinWidth = 900;
    private const int MinHeight = 500;

    public MainWindow(
        AppServices services,
        Features.Sidebar.SidebarItem? seedFolder,
        bool seedIsLink,
        bool restorePlacement)
    {
        // The XAML has to load first, because chrome setup below reads AppTitleBar and Root.
        InitializeComponent();
        DevPill.Visibility = BuildConfig.IsDev ? Visibility.Visible : Visibility.Collapsed;

        // Chrome is set up before Root is initialized, so the restored or default size is already
        // applied when the content first lays out.
        ConfigureChrome(restorePlacement);

        var hwnd = WindowNative.GetWindowHandle(this);
        Root.Initialize(new WindowContext(services, hwnd, seedFolder, seedIsLink));
        InstallWindowAccelerators();
        Root.ImageFullscreenChanged += SetImageFullscreen;
        // The window only forwards the failure; closing it is left to the WindowManager
        // subscriber.
        Root.LinkFailed += () => LinkFailed?.Invoke();
        Activated += OnWindowActivated;
    }

    /// <summary>Raised on the UI thread when the window's root link can't be served — the
    /// WindowManager owns the close-the-window decision, the window just reports.</summary>
    public event Action? LinkFailed;

    private void OnWindowActivated(object sender, WindowActivatedEventArgs args)
    {
        // Losing focus is not an activation.
        if (args.WindowActivationState != WindowActivationState.Deactivated)
            Root.OnWindowActivated();
    }

    public void Detach() => Root.Detach();

    // Switches this window to the upload screen and brings it forward.
    internal void ShowUploadLink(Guid linkId)
    {
        Root.ShowUploadLink(linkId);
        BringToFront();
    }

    internal void ShowReceiveLink(Features.ReceivePage.ReceiveLinkRequest request)
    {
        Root.ShowReceiveLink(request);
        BringToFront();
    }

    // Billing may carry a card-setup return, which routes into the upgrade sequence instead
    // of the plain billing screen.
    internal void ShowBilling(Features.Billing.Core.CardSetupReturn? cardSetup)
    {
        // The window comes forward before routing, so the billing or upgrade screen opens in a
        // window the user can see.
        BringToFront();
        if (cardSetup is not null)
        {
            UpgradeRouter.ReturnFromCardSetup(cardSetup);
            return;
        }
        UpgradeRouter.OpenBilling();
    }

    internal void BringToFront()
    {
        var hwnd = WindowNative.GetWindowHandle(this);
        // A minimized window has to be restored before it can come forward.
        if (IsIconic(hwnd)) ShowWindow(hwnd, SW_RESTORE);
        // Activate alone may not take focus from another process, so the Win32 foreground call
        // follows it.
        Activate();
        SetForegroundWindow(hwnd);
    }

    // Entering fullscreen hides the custom title bar and switches to the fullscreen presenter;
    // leaving it hands the bar back to the caption buttons and restores a maximized state.
    public void SetImageFullscreen(bool fullscreen)
    {
        if (fullscreen)
        {
            // Remembered so a window that was maximized is maximized again when fullscreen ends.
            _preFullscreenState = AppWindow.Presenter is OverlappedPresenter maximizable
                ? maximizable.State
                : null;
            AppTitleBar.Visibility = Visibility.Collapsed;
            // The title bar is handed back before the fullscreen presenter is applied, so no empty
            // title strip sits above the image.
            ExtendsContentIntoTitleBar = false;
            AppWindow.SetPresenter(AppWindowPresenterKind.FullScreen);
        }
        else
        {
            // The overlapped presenter is restored before the bar is re-extended and
            // re-registered, because SetTitleBar has to be called again after the presenter swap.
            AppWindow.SetPresenter(AppWindowPresenterKind.Overlapped);
            AppTitleBar.Visibility = Visibility.Visible;
            ExtendsContentIntoTitleBar = true;
            SetTitleBar(AppTitleBar);
            if (_preFullscreenState == OverlappedPresenterState.Maximized
                && AppWindow.Presenter is OverlappedPresenter restorable)
            {
                restorable.Maximize();
            }
            // Cleared so a later fullscreen exit doesn't re-maximize from a stale state.
            _preFullscreenState = null;
        }
    }

    // ─── Chrome setup ──────────────────────────────────────

    private void ConfigureChrome(bool restorePlacement)
    {
        // Extend content into the title bar so we can host our own top bar; WinUI keeps the
        // min/max/close buttons. Setting the drag region wires OS window dragging onto the bar.
        ExtendsContentIntoTitleBar = true;
        SetTitleBar(AppTitleBar);

        // A missing icon file is skipped, and the window keeps the default icon.
        var icon = System.IO.Path.Combine(AppContext.BaseDirectory, "Assets", "Ixdalor.ico");
        if (File.Exists(icon))
            AppWindow.SetIcon(icon);

        var hwnd = WindowNative.GetWindowHandle(this);
        var scale = NativeMethods.GetDpiForWindow(hwnd) / 96.0; // sizes are in device pixels; the app is designed at 100%
        // The saved frame is tried only when the caller asks for it; otherwise, or when parsing
        // fails, the window opens at the scaled default size.
        if (!restorePlacement || !TryRestorePlacement(scale))
            AppWindow.Resize(new Windows.Graphics.SizeInt32((int)(DefaultWidth * scale), (int)(DefaultHeight * scale)));

        // Only a window that restores placement also saves it, so other windows never overwrite
        // the saved frame.
        if (restorePlacement)
            TrackPlacement();

        // A minimum keeps the layout from collapsing when resized small.
        HookMinimumSize(hwnd);

        // Transparent caption-button background with our foreground colors.
        if (AppWindowTitleBar.IsCustomizationSupported())
        {
            var titleBar = AppWindow.TitleBar;
            titleBar.ButtonBackgroundColor = Colors.Transparent;
            titleBar.ButtonInactiveBackgroundColor = Colors.Transparent;
            titleBar.ButtonForegroundColor = Windows.UI.Color.FromArgb(0xFF, 0xC1, 0xCD, 0xD1);
            titleBar.ButtonInactiveForegroundColor = Windows.UI.Color.FromArgb(0xFF, 0x5C, 0x64, 0x76);
            titleBar.ButtonHoverBackgroundColor = Windows.UI.Color.FromArgb(0xFF, 0x35, 0x3B, 0x48);
            titleBar.ButtonHoverForegroundColor = Windows.UI.Color.FromArgb(0xFF, 0xC1, 0xCD, 0xD1);
        }
    }

    // A maximized window never captures its rect — the saved normal rect stays.
    private bool _maximized;

    // Moves and resizes arrive in bursts; a single save runs once they settle.
    private static readonly TimeSpan PlacementSaveDelay = TimeSpan.FromMilliseconds(300);

    /// <summary>
    /// Null when placement isn't tracked; the change handler then updates state but saves nothing.
    /// </summary>
    private DispatcherQueueTimer? _placementSaveTimer;

    // The last known restored rect.
    private RectInt32? _restoredRect;

    // Applies the saved frame. Returns false on first run (no setting) or a corrupt value, so
    // the caller falls back to the default size.
    private bool TryRestorePlacement(double scale)
    {
        if (WindowPlacementRules.Parse(UserPreferences.WindowPlacement) is not { } saved)
            return false;
        // The work area comes from the display nearest to the saved rect, so a frame saved on a
        // monitor that is gone is fitted onto one that exists.
        var work = DisplayArea.GetFromRect(new RectInt32(saved.X, saved.Y, saved.Width, saved.Height),
            DisplayAreaFallback.Nearest).WorkArea;
        var fit = WindowPlacementRules.Fit(saved, new(work.X, work.Y, work.Width, work.Height),
            (int)(MinWidth * scale), (int)(MinHeight * scale));
        var rect = new RectInt32(fit.X, fit.Y, fit.Width, fit.Height);
        AppWindow.MoveAndResize(rect);
        // Seeds the restore rect, so a window that starts maximized still saves the normal frame
        // under it.
        _restoredRect = rect;

        if (fit.Maximized && AppWindow.Presenter is OverlappedPresenter maximizable)
        {
            // Maximize runs after MoveAndResize, so un-maximizing returns to the fitted rect.
            maximizable.Maximize();
            _maximized = true;
        }

        return true;
    }

    private void TrackPlacement()
    {
        // Without a restored frame the current position and size are the first restore rect, so a
        // save before any move still has a value.
        _restoredRect ??= new RectInt32(AppWindow.Position.X, AppWindow.Position.Y,
            AppWindow.Size.Width, AppWindow.Size.Height);

        var timer = DispatcherQueue.CreateTimer();
        timer.Interval = PlacementSaveDelay;
        // A one-shot timer that is restarted on every change acts as a debounce: a save happens
        // only 300 ms after the last change.
        timer.IsRepeating = false;
        timer.Tick += (_, _) => SavePlacement();
        _placementSaveTimer = timer;

        AppWindow.Changed += OnAppWindowChanged;
        // On close, unhook and flush a pending save so the timer doesn't outlive the window.
        Closed += (_, _) =>
        {
            AppWindow.Changed -= OnAppWindowChanged;
            // A save is flushed only if one is pending; a window closed with no changes since the
            // last save writes nothing.
            if (timer.IsRunning)
            {
                timer.Stop();
                SavePlacement();
            }
        };
    }

    private void OnAppWindowChanged(AppWindow sender, AppWindowChangedEventArgs args)
    {
        // Other changes, such as visibility or z-order, don't touch placement and start no save.
        if (!args.DidPositionChange && !args.DidSizeChange && !args.DidPresenterChange)
            return;

        // While the fullscreen presenter is active, changes are ignored, so the fullscreen frame
        // is never saved as the normal rect.
        if (sender.Presenter is not OverlappedPresenter presenter)
            return;

        switch (presenter.State)
        {
            case OverlappedPresenterState.Maximized:
                // The restore rect is left unchanged, because the maximized frame is not one to
                // come back to.
                _maximized = true;
                break;
            case OverlappedPresenterState.Minimized:
                // A frame parked at the OS's minimized coordinates is not a restore rect.
                return;
            default:
                _maximized = false;
                _restoredRect = new RectInt32(sender.Position.X, sender.Position.Y,
                    sender.Size.Width, sender.Size.Height);
                break;
        }

        // Stop then Start restarts the delay from zero for each change.
        _placementSaveTimer?.Stop();
        _placementSaveTimer?.Start();
    }

    private void SavePlacement()
    {
        // Nothing is written until a restore rect is known.
        if (_restoredRect is not { } rect)
            return;
        UserPreferences.WindowPlacement = WindowPlacementRules.Serialize(
            new WindowPlacement(rect.X, rect.Y, rect.Width, rect.Height, _maximized));
    }

    // WM_GETMINMAXINFO needs raw Win32; a small shim sets the minimum track size.
    private void HookMinimumSize(IntPtr hwnd)
    {
        // The delegate is kept in a field because native code holds only its function pointer; if
        // the GC collected the delegate, the next window message would call freed memory.
        _wndProc = MinimumSizeWndProc;
        // The previous window procedure is saved so every message, including the edited
        // WM_GETMINMAXINFO, still reaches default handling.
        _originalWndProc = NativeMethods.SetWindowLongPtr(hwnd, GwlpWndProc,
            Marshal.GetFunctionPointerForDelegate(_wndProc));
    }

    private const uint WmGetMinMaxInfo = 0x0024;
    private const int GwlpWndProc = -4;
    private static class NativeMethods
    {
        [DllImport("user32.dll")] public static extern uint GetDpiForWindow(IntPtr hwnd);
        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtrW")]
        public static extern IntPtr SetWindowLongPtr(IntPtr hwnd, int index, IntPtr newProc);
        [DllImport("user32.dll", EntryPoint = "CallWindowProcW")]
        public static extern IntPtr CallWindowProc(IntPtr prevProc, IntPtr hwnd, uint msg, IntPtr wParam, IntPtr lParam);
        public delegate IntPtr WndProc(IntPtr hwnd, uint msg, IntPtr wParam, IntPtr lParam);
        [StructLayout(LayoutKind.Sequential)]
        public struct Point { public int X, Y; }
        [StructLayout(LayoutKind.Sequential)]
        public struct MinMaxInfo
        {
            public Point Reserved, MaxSize, MaxPosition, MinTrackSize, MaxTrackSize;
        }
    }
    private const int SW_RESTORE = 9;
    [DllImport("user32.dll")] private static extern bool SetForegroundWindow(IntPtr hWnd);
    // Minimized ("iconic") windows need SW_RESTORE to come back.
    [DllImport("user32.dll")] private static extern bool IsIconic(IntPtr hWnd);
    [DllImport("user32.dll")] private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

    private NativeMethods.WndProc? _wndProc;
    private IntPtr _originalWndProc;
    // Null outside fullscreen; remembers the presenter state to restore when it ends.
    private OverlappedPresenterState? _preFullscreenState;

    private IntPtr MinimumSizeWndProc(IntPtr hwnd, uint msg, IntPtr wParam, IntPtr lParam)
    {
        if (msg == WmGetMinMaxInfo)
        {
            // DPI is read per message, so the minimum follows the window when it moves to a
            // monitor with a different scale.
            var scale = NativeMethods.GetDpiForWindow(hwnd) / 96.0;
            var info = Marshal.PtrToStructure<NativeMethods.MinMaxInfo>(lParam);
            info.MinTrackSize.X = (int)(MinWidth * scale);
            info.MinTrackSize.Y = (int)(MinHeight * scale);
            // The edited struct is written back into the buffer lParam points to, because
            // PtrToStructure returned a copy.
            Marshal.StructureToPtr(info, lParam, false);
        }
        return NativeMethods.CallWindowProc(_originalWndProc, hwnd, msg, wParam, lParam);
    }

    // ─── Window-level keyboard shortcuts ────────────────────────────────────

    // Window-level accelerators route a new-window chord to the WindowManager. The new-window
    // chords are skipped while a text field has focus so they don't steal its editing shortcuts.
    private void InstallWindowAccelerators()
    {
        // Hidden keeps these accelerators out of tooltips on Root and its children.
        Root.KeyboardAcceleratorPlacementMode = KeyboardAcceleratorPlacementMode.Hidden;
        Install(ShortcutCatalog.Window.NewWindow, () => App.Windows.NewWindow());
        Install(ShortcutCatalog.Window.NewWindowFromFolder, () => App.Windows.NewWindow(Root.CurrentFolder));
        // Search focus and refresh also fire from inside a text field, since they don't clash with
        // text editing.
        Install(ShortcutCatalog.FileBrowser.FocusSearch, Root.FocusBrowserSearch, skipWhenTextInputFocused: false);
        Install(ShortcutCatalog.Window.Refresh, Root.OnRefreshShortcut, skipWhenTextInputFocused: false);
    }

    private void Install(Shortcut shortcut, Action invoke, bool skipWhenTextInputFocused = true)
    {
        // A shortcut can have several chords, and each one becomes its own accelerator running the
        // same action.
        foreach (var chord in shortcut.Chords)
        {
            var accelerator = new KeyboardAccelerator { Key = chord.Key, Modifiers = chord.Modifiers };
            accelerator.Invoked += (_, args) =>
            {
                // The event is left unhandled here, so the focused text control still receives the
                // key.
                if (skipWhenTextInputFocused && IsTextInputFocused()) return;
                invoke();
                args.Handled = true;
            };
            Root.KeyboardAccelerators.Add(accelerator);
        }
    }

    // True while a text field has focus.
    private bool IsTextInputFocused()
        => Root.XamlRoot is { } root
           && FocusManager.GetFocusedElement(root) is TextBox or AutoSuggestBox;
}
