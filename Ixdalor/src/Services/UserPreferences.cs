using Microsoft.Win32;
using Ixdalor.Core.Logging;

namespace Ixdalor.Services;

/// <summary>
/// Per-user durable preferences, stored in HKCU — the same rationale as AuthTokenVault:
/// the app has no publisher identity for enterprise IPropertyStore or PER_USER_INIT, and
/// the registry survives restarts and updates with none.
/// </summary>
internal static class UserPreferences
{
    private const string Category = nameof(UserPreferences);

    /// <summary>
    /// The key is per app name, so separately named installs keep separate preferences under the
    /// same vendor key.
    /// </summary>
    private static string KeyPath => @"Software\Ixdalor\" + HelperIdentifier.AppName;

    /// <summary>The last view mode choice: true = cards grid, false = tree.</summary>
    public static bool GridViewActive
    {
        // A missing or non-DWORD value reads as null, which compares unequal to 1, so the default
        // is off.
        get => ReadDword("GridViewActive") == 1;
        set => WriteDword("GridViewActive", value ? 1 : 0);
    }

    /// <summary>Thumbnail zoom step, <see cref="ThumbnailSize.Steps"/> index; 0 = default.</summary>
    public static int ZoomStep
    {
        // A missing value yields step 0; stored values are not range-checked against the steps
        // here.
        get => ReadDword("ZoomStep") ?? 0;
        set => WriteDword("ZoomStep", value);
    }

    /// <summary>
    /// Whether Windows starts the app after login. On by default (the shell's class of
    /// app); the value doubles as the app's own record of the choice — the OS keeps the
    /// authority over whether the entry exists, and an entry deleted out-of-band by a
    /// box policy is the OS's black box to reconcile.
    /// </summary>
    public static bool StartAutomatically
    {
        // A missing value falls back to 1, so a fresh user starts automatically until the choice
        // is written.
        get => (ReadDword("StartAutomatically") ?? 1) == 1;
        set => WriteDword("StartAutomatically", value ? 1 : 0);
    }

    /// <summary>The keep-awake choice; off by default.</summary>
    public static bool KeepAwake
    {
        get => ReadDword("KeepAwake") == 1;
        set => WriteDword("KeepAwake", value ? 1 : 0);
    }

    /// <summary>
    /// The user's beta opt-in (checkbox on the version line): on, the update channel is
    /// <c>beta</c> — pre-release builds, always ahead of stable — and the surfaces
    /// marked with <c>BetaFeatureGate</c> appear. Off (the default): the
    /// build's own channel and no beta-only surfaces. Not a build attribute — beta is
    /// never the default for anyone — so releasing a feature means flipping
    /// <c>BetaFeatureGate.Shows</c>, never touching the staging build line. Durable, so
    /// the choice survives updates.
    /// </summary>
    public static bool BetaEnabled
    {
        get => ReadDword("BetaEnabled") == 1;
        set => WriteDword("BetaEnabled", value ? 1 : 0);
    }

    /// <summary>
    /// Whether player media is copied to local disk for faster playback on LAN.
    /// On by default: repeat plays of a session come from disk instead of
    /// re-streaming. Busting the cache is a context-menu job, not a preference.
    /// </summary>
    public static bool CacheEnabled
    {
        // A missing value means on, unlike the other flags, which default to off.
        get => (ReadDword("CacheEnabled") ?? 1) == 1;
        set => WriteDword("CacheEnabled", value ? 1 : 0);
    }

    /// <summary>Whether the video/audio player restarts at the end instead of stopping.</summary>
    public static bool PlayerLooping
    {
        get => ReadDword("PlayerLooping") == 1;
        set => WriteDword("PlayerLooping", value ? 1 : 0);
    }

    /// <summary>Whether the video/audio player starts a video muted.</summary>
    public static bool PlayerMuted
    {
        get => ReadDword("PlayerMuted") == 1;
        set => WriteDword("PlayerMuted", value ? 1 : 0);
    }

    /// <summary>Whether the comments side panel is open (default closed).</summary>
    public static bool CommentsPanelVisible
    {
        get => ReadDword("CommentsPanelVisible") == 1;
        set => WriteDword("CommentsPanelVisible", value ? 1 : 0);
    }

    /// <summary>The comments side panel's width in DIPs (default 300).</summary>
    public static int CommentsPanelWidth
    {
        // A missing value gives 300; a stored width is returned without clamping.
        get => ReadDword("CommentsPanelWidth") ?? 300;
        set => WriteDword("CommentsPanelWidth", value);
    }

    /// <summary>The window placement as one string: max flag then pos/size rect, or empty.</summary>
    public static string? WindowPlacement
    {
        get => ReadString("WindowPlacement");
        set => WriteString("WindowPlacement", value);
    }

    /// <summary>The card-creation state carried across a restart: "GroupId|t0+t1+t2".</summary>
    public static string? PendingCardSetup
    {
        get => ReadString("PendingCardSetup");
        set => WriteString("PendingCardSetup", value);
    }

    /// <summary>
    /// The recently visited activity, as one string: lines of GroupId, RecordId, then
    /// tab tokens (i/d/c/m/analytics) for non-default tab-stack tabs — read-only views
    /// are rebuilt per activity.
    /// </summary>
    public static string? RecentLinks
    {
        get => ReadString("RecentLinks");
        set => WriteString("RecentLinks", value);
    }

    /// <summary>
    /// The Actions history's seen-markers for one account — keyed per account,
    /// unlike the other device-wide memory: whose Actions history it is also names
    /// its owner, so another account can never inherit a marker.
    /// </summary>
    public static string? ReadLinkActivitySeen(string userId) =>
        ReadString("LinkActivitySeen." + userId);

    /// <summary>
    /// The user id goes straight into the value name, so each account gets its own value under the
    /// shared key.
    /// </summary>
    public static void WriteLinkActivitySeen(string userId, string json) =>
        WriteString("LinkActivitySeen." + userId, json);

    private static string? ReadString(string name)
    {
        try
        {
            using var key = Registry.CurrentUser.OpenSubKey(KeyPath);
            // A value stored with another type reads as null instead of throwing.
            return key?.GetValue(name) as string;
        }
        catch (Exception e)
        {
            IxdalorLog.Warn(Category, "read '" + name + "' failed: " + e.Message);
            return null;
        }
    }

    private static void WriteString(string name, string? value)
    {
        try
        {
            using var key = Registry.CurrentUser.CreateSubKey(KeyPath);
            if (value is null)
            {
                // Writing null deletes the value, so a later read returns null; the false argument
                // makes a missing value no error.
                key?.DeleteValue(name, false);
            }
            else
            {
                key?.SetValue(name, value, RegistryValueKind.String);
            }
        }
        catch (Exception e)
        {
            IxdalorLog.Warn(Category, "write '" + name + "' failed: " + e.Message);
        }
    }

    /// <summary>
    /// Every read failure, including a missing key, yields null so each property applies its own
    /// default.
    /// </summary>
    private static int? ReadDword(string name)
    {
        try
        {
            using var key = Registry.CurrentUser.OpenSubKey(KeyPath);
            // The registry returns a DWORD as a boxed int; any other kind becomes null here.
            return key?.GetValue(name) as int?;
        }
        catch (Exception e)
        {
            IxdalorLog.Warn(Category, "read '" + name + "' failed: " + e.Message);
            return null;
        }
    }

    private static void WriteDword(string name, int value)
    {
        try
        {
            // CreateSubKey opens the key or creates it, so the first write of a fresh profile
            // needs no separate setup.
            using var key = Registry.CurrentUser.CreateSubKey(KeyPath);
            key?.SetValue(name, value, RegistryValueKind.DWord);
        }
        catch (Exception e)
        {
            IxdalorLog.Warn(Category, "write '" + name + "' failed: " + e.Message);
        }
    }
}
