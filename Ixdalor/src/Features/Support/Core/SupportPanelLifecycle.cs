using System;

namespace Ixdalor.Features.Support.Core;

// What showing the panel does with the page that is already there — the decision alone.
// The session cookie is shared by every page that opens it, so a layout fits one sign-in:
// when that sign-in ends the page is signed out, and switching machines has to rebuild it
// under the next one.
public static class SupportPanelLifecycle
{
    // A page left minimized for longer than this is destroyed. Hiding a WebView keeps the
    // Chromium process, and a closed ticket's chat keeps streaming however long the panel sits
    // hidden — six days of it left the window at 3.96 GB.
    public static readonly TimeSpan MinimizedPageLifetime = TimeSpan.FromMinutes(5);

    /// <summary>
    /// The checks run in this order, so a kept page for another user is rebuilt even while it is
    /// still loading; a page that is not kept always boots, whatever the other two flags say.
    /// </summary>
    public static ShowAction Show(bool hasKeptPage, bool sameUser, bool ready)
    {
        if (!hasKeptPage)
            return ShowAction.Boot;
        if (!sameUser)
            return ShowAction.Reboot;
        // Revealing rather than restoring leaves a half-loaded page alone instead of navigating it
        // a second time.
        if (!ready)
            return ShowAction.Reveal;
        return ShowAction.Restore;
    }

    // How long show waits for a page that is still loading before it reveals — and settles the
    // wait if nothing wakes it first. The deadline only arms onto a page that is still loading:
    // anything already in hand goes out at once.
    public static bool LoadDeadlineRuns(bool shown, bool ready) => shown && !ready;

    public enum ShowAction
    {
        Boot,    // no page kept — the panel's first show, or after a dispose
        Reboot,  // the kept page was laid out for another user
        Restore, // same user — put back the layout they left, so the portal is not fetched again
        Reveal,  // same user, page still loading — show it where it stands, do not navigate it
    }

    // The signed-in identity one panel serves — the portal user when there is one, the computer
    // otherwise (signed in with a Ixdalor account but not as the portal user; or where no
    // portal user ever signs in and every device is its own ticket queue). One panel serves one
    // identity: signing in as another user reloads it, signing out closes it. Null for nobody.
    public static string UserKey(string userId)
    {
        // Whitespace-only ids count as nobody, so "  " and null give the same null key, and " a "
        // matches "a".
        string trimmed = userId?.Trim();
        return string.IsNullOrEmpty(trimmed) ? null : trimmed;
    }
}
