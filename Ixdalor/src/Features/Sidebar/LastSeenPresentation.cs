using System.Globalization;

namespace Ixdalor.Features.Sidebar;

/// <summary>How an offline computer's last-seen time reads on its row: a short pill and a tooltip.</summary>
public static class LastSeenPresentation
{
    /// <summary>"Just now", "5m ago", "3h ago", "2d ago", then the date; "Offline" when never seen.</summary>
    public static string Pill(DateTimeOffset? lastSeen, DateTimeOffset now)
    {
        if (lastSeen is not { } seen)
        {
            return "Offline";
        }

        // A clock a little ahead of the server's gives a negative age, read as just now.
        var age = now - seen;
        if (age < TimeSpan.FromMinutes(1)) return "Just now";
        if (age < TimeSpan.FromHours(1)) return $"{(int)age.TotalMinutes}m ago";
        if (age < TimeSpan.FromDays(1)) return $"{(int)age.TotalHours}h ago";
        if (age < TimeSpan.FromDays(30)) return $"{(int)age.TotalDays}d ago";
        return seen.ToLocalTime().ToString("MMM d, yyyy", CultureInfo.CurrentCulture);
    }

    /// <summary>The full local time the computer was last seen, or null when it never was.</summary>
    public static string? Tooltip(DateTimeOffset? lastSeen, DateTimeOffset now) =>
        lastSeen is { } seen
            ? $"Offline · last seen {seen.ToLocalTime().ToString("g", CultureInfo.CurrentCulture)}"
            : null;
}
