using System;
using System.Runtime.InteropServices;

namespace Ixdalor.Features.FileBrowser;

/// <summary>
/// Pure rules for Finder-style inline rename: the slow-click timing window
/// derived from the Windows double-click time and which part of a file name
/// gets selected when editing.
/// </summary>
internal static class FinderInlineRename
{
    [DllImport("user32.dll", EntryPoint = "GetDoubleClickTime")]
    private static extern uint GetDoubleClickTime();

    /// <summary>
    /// True when a click arriving <paramref name="deltaMs"/> after the previous
    /// one on the same item falls in the slow-click window of a rename pair:
    /// later than a floor derived from the double-click time, and no later
    /// than the upper bound.
    /// </summary>
    public static bool IsSlowDoubleClick(long deltaMs)
    {
        // Floor is 55% of the system double-click time, never below 160 ms. With the common 500 ms
        // setting, that gives 275 ms. A faster second click counts as an ordinary double-click,
        // not a rename.
        var minMs = Math.Max(160L, (long)(GetDoubleClickTime() * 0.55));
        // Ceiling is the floor plus 750 ms, never below 1500 ms. A 275 ms floor gives 1500 ms.
        var maxMs = Math.Max(1500L, minMs + 750L);
        return deltaMs > minMs && deltaMs <= maxMs;
    }

    /// <summary>
    /// Length of the name base to pre-select (before a file extension) — or the
    /// whole name when there is no real extension.
    /// </summary>
    public static int BaseNameLength(string name)
    {
        if (name.Length == 0) return 0;
        var dot = name.LastIndexOf('.');
        // A dot at index 0 is not an extension, so ".gitignore" selects the whole name. "a.tar.gz"
        // selects "a.tar".
        return dot > 0 ? dot : name.Length;
    }
}
