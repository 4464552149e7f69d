using System;
using System.Runtime.InteropServices;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Core.Logging;

namespace Ixdalor.Features.DetailPanel.Player;

/// <summary>
/// XAML element that hosts the player's child HWND, which is the player's render target.
/// The child is a WS_CHILD of the main window's HWND, and this element keeps it sized and
/// positioned to its layout slot. Layout coordinates are design (DIP) px. They are scaled by
/// <see cref="Microsoft.UI.Xaml.XamlRoot.RasterizationScale"/> into device pixels before
/// they reach Win32.
///
/// An inactive surface hides the child. Fullscreen reparents the child into a borderless
/// topmost popup that covers the main window's monitor.
/// </summary>
public sealed class VideoSurface : Grid
{
    private const string LogCategory = "VideoSurface";
    private const string WindowClassName = "IxdalorVideoSurface";

    /// <summary>
    /// Maps each live child HWND to its surface so the static window procedure can route clicks.
    /// Entries are added on creation and removed before DestroyWindow.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<nint, VideoSurface> Registry = new();
    private static ushort _classAtom;
    /// <summary>
    /// Held in a static field so the GC cannot collect the delegate while the registered class
    /// still calls through its function pointer.
    /// </summary>
    private static PlayerInterop.WndProc? _wndProcDelegate;

    private nint _ownerHwnd;
    private nint _childHwnd;

    // Reveal-pulse re-entrancy guard. If a new pulse starts while one is still in flight,
    // it reuses the original base size and restarts the timer. This way the settle
    // geometry still ends at base instead of at base+1.
    private bool _pulseInFlight;
    private int _pulseBaseW;
    private int _pulseBaseH;
    private bool _pulseClearedMaximize;
    private DispatcherQueueTimer? _pulseTimer;

    // Fullscreen: the child is hosted in a borderless covering popup owned by the main window.
    private nint _fullscreenHostHwnd;
    private bool _isFullscreen;

    private Windows.Foundation.Rect _lastBounds = Windows.Foundation.Rect.Empty;
    private double _lastScale;
    private bool _active = true;   // input-routing state

    public VideoSurface()
    {
        Background = new SolidColorBrush(Colors.Black);
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
        LayoutUpdated += OnLayoutUpdated;
    }

    /// <summary>Child HWND (0 until <see cref="Initialize"/> runs and the element is loaded).</summary>
    public nint ChildHandle => _childHwnd;

    /// <summary>The child HWND was created; <c>hwnd</c> is the player's render target.</summary>
    public event Action<nint>? SurfaceReady;

    /// <summary>The child HWND received a left click.</summary>
    public event Action? ClickRequested;

    /// <summary>
    /// The child's placement rectangle (x, y, width, height) in device pixels was applied.
    /// </summary>
    public event Action<int, int, int, int>? ScreenRectChanged;

    /// <summary>
    /// The fullscreen host HWND and its size changed (0 when leaving fullscreen).
    /// </summary>
    public event Action<nint, int, int>? FullscreenHostChanged;

    /// <summary>
    /// Surface input routing. An inactive surface hides the child HWND, and the player keeps
    /// running. Re-activating places the child again. It also plays the reveal pulse, so the
    /// renderer picks up its bounds.
    /// </summary>
    public void SetActive(bool active)
    {
        // The pulse plays only on a false-to-true transition. Repeated SetActive(true) calls just
        // re-place the child.
        bool reactivating = active && !_active;
        _active = active;
        // Before the child exists only the flag is recorded. CreateChildWindow then reads _active
        // through UpdatePlacement.
        if (_childHwnd == 0) return;
        if (active)
        {
            UpdatePlacement(force: true);
            if (reactivating) PulseSizeForSink();
        }
        else
        {
            PlayerInterop.SetWindowPos(_childHwnd, PlayerInterop.HWND_TOP, 0, 0, 0, 0,
                PlayerInterop.SWP_NOSIZE | PlayerInterop.SWP_NOMOVE | PlayerInterop.SWP_NOZORDER
                | PlayerInterop.SWP_NOACTIVATE | PlayerInterop.SWP_HIDEWINDOW);
        }
    }

    public void Initialize(nint ownerHwnd)
    {
        _ownerHwnd = ownerHwnd;
        // Either this call or OnLoaded creates the child, whichever comes second. Both need the
        // owner HWND and a loaded element, and the zero check stops a second child.
        if (IsLoaded && _childHwnd == 0) CreateChildWindow();
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (_ownerHwnd != 0 && _childHwnd == 0) CreateChildWindow();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        // Leave fullscreen before tearing down the child.
        if (_isFullscreen) SetFullscreen(false);
        // This runs after the fullscreen exit, so the child is destroyed under the main window and
        // not under the popup that the exit destroys.
        DestroyChildWindow();
    }

    // ===== fullscreen =====

    /// <summary>
    /// Reparents the player's child window between two parents. One is a borderless topmost
    /// popup owned by the main window and sized to the monitor containing it. The other is
    /// the main window itself. Repeated calls with the current state are ignored.
    /// </summary>
    public void SetFullscreen(bool fullscreen)
    {
        // Without a child or an owner there is nothing to reparent, so the call is a no-op.
        if (fullscreen == _isFullscreen || _childHwnd == 0 || _ownerHwnd == 0) return;

        if (fullscreen)
        {
            nint monitor = PlayerInterop.MonitorFromWindow(_ownerHwnd, PlayerInterop.MONITOR_DEFAULTTONEAREST);
            var mi = new PlayerInterop.MONITORINFO { cbSize = (uint)Marshal.SizeOf<PlayerInterop.MONITORINFO>() };
            // MONITOR_DEFAULTTONEAREST should always yield a monitor. The zero check still guards,
            // and on failure the state is left unchanged.
            if (monitor == 0 || !PlayerInterop.GetMonitorInfo(monitor, ref mi))
            {
                IxdalorLog.Warn(LogCategory, "GetMonitorInfo failed; staying windowed.", "SetFullscreen");
                return;
            }

            var r = mi.rcMonitor;
            // This reuses the surface's own class. The popup's clicks then reach SurfaceWndProc,
            // but it is not in Registry, so only the child's clicks raise ClickRequested.
            _fullscreenHostHwnd = PlayerInterop.CreateWindowEx(
                0,
                WindowClassName, null,
                PlayerInterop.WS_POPUP | PlayerInterop.WS_CLIPCHILDREN,
                r.Left, r.Top, r.Width, r.Height,
                _ownerHwnd, 0, PlayerInterop.GetModuleHandle(null), 0);
            if (_fullscreenHostHwnd == 0)
            {
                IxdalorLog.Error(LogCategory, "CreateWindowEx for the fullscreen host failed.", null, "SetFullscreen");
                return;
            }

            // This is set only after the popup exists, so a failed create leaves the surface
            // windowed and a later call can retry.
            _isFullscreen = true;

            // Show the popup topmost over the monitor without activating it.
            PlayerInterop.SetWindowPos(_fullscreenHostHwnd, PlayerInterop.HWND_TOPMOST,
                r.Left, r.Top, r.Width, r.Height,
                PlayerInterop.SWP_NOACTIVATE | PlayerInterop.SWP_SHOWWINDOW);

            // From here on the child's coordinates are relative to the popup, so (0, 0) is the
            // monitor's top-left corner.
            PlayerInterop.SetParent(_childHwnd, _fullscreenHostHwnd);
            // Size the child one pixel short and then to the full size, so the renderer
            // picks up the new geometry.
            PlayerInterop.SetWindowPos(_childHwnd, PlayerInterop.HWND_TOP, 0, 0, r.Width - 1, r.Height,
                PlayerInterop.SWP_NOZORDER | PlayerInterop.SWP_NOACTIVATE | PlayerInterop.SWP_SHOWWINDOW);
            PlayerInterop.SetWindowPos(_childHwnd, PlayerInterop.HWND_TOP, 0, 0, r.Width, r.Height,
                PlayerInterop.SWP_NOZORDER | PlayerInterop.SWP_NOACTIVATE | PlayerInterop.SWP_SHOWWINDOW);

            FullscreenHostChanged?.Invoke(_fullscreenHostHwnd, r.Width, r.Height);
            IxdalorLog.Info(LogCategory, "Entered fullscreen.", "SetFullscreen");
        }
        else
        {
            // This is cleared before the UpdatePlacement below, which returns early while
            // fullscreen.
            _isFullscreen = false;
            PlayerInterop.SetParent(_childHwnd, _ownerHwnd);
            // The event is raised before the popup is destroyed, so listeners can drop the old
            // host HWND while it is still valid.
            FullscreenHostChanged?.Invoke(0, 0, 0);
            if (_fullscreenHostHwnd != 0)
            {
                PlayerInterop.DestroyWindow(_fullscreenHostHwnd);
                _fullscreenHostHwnd = 0;
            }

            // Back to windowed: re-place the child over the host element.
            UpdatePlacement(force: true);
            IxdalorLog.Info(LogCategory, "Exited fullscreen.", "SetFullscreen");
        }
    }
    // ===== input routing =====

    // Owner-window pulse at 300/500/300/settle, so the renderer catches a resize even if its
    // initial bounds were zero. A pulse that restarts mid-flight reuses the original base.
    //
    // For a maximized owner, the maximize style bit is cleared for the pulse. It is restored
    // at settle.
    private void PulseSizeForSink()
    {
        if (_ownerHwnd == 0) return;
        int baseW, baseH;
        if (_pulseInFlight)
        {
            // A restart keeps the first pulse's base size, because the owner may currently be at
            // base+1. Re-reading the rect would make base+1 the new settle size.
            baseW = _pulseBaseW;
            baseH = _pulseBaseH;
            _pulseTimer?.Stop();
            IxdalorLog.Info(LogCategory, $"Reveal pulse restarted mid-flight (base {baseW}x{baseH}).", "PulseSizeForSink");
        }
        else
        {
            var r = default(PlayerInterop.RECT);
            if (!PlayerInterop.GetWindowRect(_ownerHwnd, ref r)) return;
            // A zero or 1-px owner gives no usable base, and no pulse starts.
            if (r.Width <= 1 || r.Height <= 1) return;
            baseW = r.Width;
            baseH = r.Height;
            IxdalorLog.Info(LogCategory, $"Reveal pulse started ({baseW}x{baseH}).", "PulseSizeForSink");
        }
        _pulseBaseW = baseW;
        _pulseBaseH = baseH;
        _pulseInFlight = true;

        // A maximized window's size is managed by the system. With WS_MAXIMIZE set, the resize may
        // not take effect or may leave the state inconsistent.
        if (PlayerInterop.IsZoomed(_ownerHwnd))
        {
            nint style = PlayerInterop.GetWindowLongPtr(_ownerHwnd, PlayerInterop.GWL_STYLE);
            PlayerInterop.SetWindowLongPtr(_ownerHwnd, PlayerInterop.GWL_STYLE,
                style & ~(nint)PlayerInterop.WS_MAXIMIZE);
            _pulseClearedMaximize = true;
        }
        // Step 0 widens the owner by one pixel, for example 1280x720 becomes 1281x720. The timer
        // then runs: 300 ms back to base, 500 ms to +1, 300 ms settle at base.
        PlayerInterop.SetWindowPos(_ownerHwnd, PlayerInterop.HWND_TOP, 0, 0, baseW + 1, baseH,
            PlayerInterop.SWP_NOMOVE | PlayerInterop.SWP_NOACTIVATE | PlayerInterop.SWP_NOZORDER);
        // The owner is captured so that a changed or cleared owner ends the pulse instead of
        // resizing another window.
        nint owner = _ownerHwnd;
        int step = 0;
        var timer = DispatcherQueue.CreateTimer();
        _pulseTimer = timer;
        timer.Interval = TimeSpan.FromMilliseconds(300);
        timer.IsRepeating = true;
        timer.Tick += (_, _) =>
        {
            // Only the newest timer may act. A restart replaces _pulseTimer before the old timer's
            // queued ticks run.
            if (_pulseTimer != timer)
            {
                // Superseded: a restart stopped this timer. A Stop() racing an already
                // queued tick can still fire — touch nothing, the new timer owns the pulse.
                timer.Stop();
                return;
            }
            // The owner changed or went away. The pulse is abandoned, but the maximize bit is
            // still restored on the captured handle.
            if (_ownerHwnd != owner || _ownerHwnd == 0)
            {
                _pulseInFlight = false;
                timer.Stop();
                RestoreMaximizeBit(owner);
                return;
            }
            step++;
            switch (step)
            {
                case 1:     // restore base
                    PlayerInterop.SetWindowPos(_ownerHwnd, PlayerInterop.HWND_TOP, 0, 0, baseW, baseH,
                        PlayerInterop.SWP_NOMOVE | PlayerInterop.SWP_NOACTIVATE | PlayerInterop.SWP_NOZORDER);
                    timer.Interval = TimeSpan.FromMilliseconds(500);
                    break;
                case 2:     // second reveal step
                    PlayerInterop.SetWindowPos(_ownerHwnd, PlayerInterop.HWND_TOP, 0, 0, baseW + 1, baseH,
                        PlayerInterop.SWP_NOMOVE | PlayerInterop.SWP_NOACTIVATE | PlayerInterop.SWP_NOZORDER);
                    timer.Interval = TimeSpan.FromMilliseconds(300);
                    break;
                default:    // settle at base
                    PlayerInterop.SetWindowPos(_ownerHwnd, PlayerInterop.HWND_TOP, 0, 0, baseW, baseH,
                        PlayerInterop.SWP_NOMOVE | PlayerInterop.SWP_NOACTIVATE | PlayerInterop.SWP_NOZORDER);
                    _pulseInFlight = false;
                    timer.Stop();
                    RestoreMaximizeBit(owner);
                    IxdalorLog.Info(LogCategory, "Reveal pulse completed.", "PulseSizeForSink");
                    break;
            }
        };
        timer.Start();
    }

    private void RestoreMaximizeBit(nint owner)
    {
        // The flag is cleared first, so the bit is restored at most once per pulse.
        if (!_pulseClearedMaximize) return;
        _pulseClearedMaximize = false;
        if (owner == 0) return;
        nint style = PlayerInterop.GetWindowLongPtr(owner, PlayerInterop.GWL_STYLE);
        PlayerInterop.SetWindowLongPtr(owner, PlayerInterop.GWL_STYLE,
            style | (nint)PlayerInterop.WS_MAXIMIZE);
    }

    // ===== child window =====

    private void CreateChildWindow()
    {
        EnsureClassRegistered();
        // Created as a visible child of the main window. Its placement follows in UpdatePlacement.
        _childHwnd = PlayerInterop.CreateWindowEx(
            0,
            WindowClassName, null,
            PlayerInterop.WS_CHILD | PlayerInterop.WS_VISIBLE | PlayerInterop.WS_CLIPSIBLINGS | PlayerInterop.WS_CLIPCHILDREN,
            0, 0, 1, 1,
            _ownerHwnd, 0, PlayerInterop.GetModuleHandle(null), 0);
        if (_childHwnd == 0)
        {
            IxdalorLog.Error(LogCategory, "CreateWindowEx for the video surface failed.", null, "CreateChildWindow");
            return;
        }

        Registry[_childHwnd] = this;
        UpdatePlacement(force: true);
        IxdalorLog.Info(LogCategory, $"Video child HWND created (0x{_childHwnd:X}).", "CreateChildWindow");
        SurfaceReady?.Invoke(_childHwnd);
    }

    private void DestroyChildWindow()
    {
        if (_childHwnd == 0) return;
        Registry.Remove(_childHwnd);
        PlayerInterop.DestroyWindow(_childHwnd);
        _childHwnd = 0;
    }

    private static void EnsureClassRegistered()
    {
        if (_classAtom != 0) return;
        _wndProcDelegate = SurfaceWndProc;   // keep the delegate rooted for the class's lifetime
        var wc = new PlayerInterop.WNDCLASSEX
        {
            cbSize = (uint)Marshal.SizeOf<PlayerInterop.WNDCLASSEX>(),
            style = 0,
            lpfnWndProc = Marshal.GetFunctionPointerForDelegate(_wndProcDelegate),
            hInstance = PlayerInterop.GetModuleHandle(null),
            hCursor = PlayerInterop.LoadCursor(0, PlayerInterop.IDC_ARROW),
            lpszClassName = WindowClassName,
        };
        _classAtom = PlayerInterop.RegisterClassEx(ref wc);
    }

    private static nint SurfaceWndProc(nint hwnd, uint msg, nint wParam, nint lParam)
    {
        // Only registered child HWNDs raise ClickRequested. Every other message, and clicks on
        // unregistered windows, go to default processing.
        if (msg == PlayerInterop.WM_LBUTTONUP && Registry.TryGetValue(hwnd, out var view))
        {
            view.ClickRequested?.Invoke();
            return 0;
        }
        return PlayerInterop.DefWindowProc(hwnd, msg, wParam, lParam);
    }

    // ===== placement =====

    private void OnLayoutUpdated(object? sender, object e) => UpdatePlacement(force: false);

    private void UpdatePlacement(bool force)
    {
        // Fullscreen owns the child's geometry (sized by SetFullscreen) until exit.
        if (_isFullscreen) return;
        // A zero-sized slot is not applied, so the child keeps its last geometry.
        if (_childHwnd == 0 || XamlRoot is null || ActualWidth <= 0 || ActualHeight <= 0) return;
        if (XamlRoot.Content is not FrameworkElement hostRoot) return;

        Windows.Foundation.Point topLeft;
        try
        {
            // TransformToVisual can throw while the element is leaving the tree. The placement is
            // then skipped until the next layout pass.
            topLeft = TransformToVisual(hostRoot).TransformPoint(new Windows.Foundation.Point(0, 0));
        }
        catch
        {
            return;
        }

        double scale = XamlRoot.RasterizationScale;
        var bounds = new Windows.Foundation.Rect(topLeft.X, topLeft.Y, ActualWidth, ActualHeight);
        // The comparison covers the DIP bounds and the scale, so a DPI change with unchanged
        // layout re-applies too.
        if (!force && bounds == _lastBounds && scale == _lastScale) return;
        _lastBounds = bounds;
        _lastScale = scale;

        // DIPs are converted to device pixels. At scale 1.5, a slot at (10, 20) sized 101x51
        // becomes x=15, y=30, w=152 (151.5 rounded), h=76 (76.5 rounded to even).
        int x = (int)Math.Round(topLeft.X * scale);
        int y = (int)Math.Round(topLeft.Y * scale);
        int w = (int)Math.Round(ActualWidth * scale);
        int h = (int)Math.Round(ActualHeight * scale);

        // An active surface is shown at its slot; an inactive one stays hidden.
        uint visibility = _active ? PlayerInterop.SWP_SHOWWINDOW : PlayerInterop.SWP_HIDEWINDOW;
        PlayerInterop.SetWindowPos(_childHwnd, PlayerInterop.HWND_TOP, x, y, w, h,
            PlayerInterop.SWP_NOACTIVATE | PlayerInterop.SWP_NOZORDER | visibility);
        ScreenRectChanged?.Invoke(x, y, w, h);
    }
}
