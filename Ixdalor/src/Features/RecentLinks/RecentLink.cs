using System.Text.Json.Serialization;
using Ixdalor.Core;

namespace Ixdalor.Features.RecentLinks;

/// <summary>
/// One entry in Recent links. Even an expired or taken-back link stays in the list, dimmed, so the
/// user can still find it again.
/// </summary>
public sealed record RecentLink(
    Guid Id,
    RecentLink.Kind LinkKind,
    string Name,
    string? PersonName,
    string? PersonPictureUrl,
    string? Detail,
    DateTimeOffset OpenedAt,
    RecentLink.Availability State = RecentLink.Availability.Available)
{
    public const string DownloadFailedPill = "Download failed";

    public const string NotALinkMessage = "That isn't a Ixdalor link. Paste the link you were sent.";

    [JsonIgnore]
    public string KindLabel => LinkKind switch
    {
        Kind.Upload => "Upload link",
        Kind.Download => "Download link",
        _ => "Review link",
    };

    /// <summary>
    /// The row's meta line: the kind, then who the link went to or came from, then the detail clause.
    /// </summary>
    [JsonIgnore]
    public string MetaLine
    {
        get
        {
            var parts = new List<string> { KindLabel };
            // Upload links name the recipient ("to"); download and review links name the sender
            // ("from").
            if (PersonName is { } person) parts.Add(LinkKind == Kind.Upload ? "to " + person : "from " + person);
            if (Detail is { } detail) parts.Add(detail);
            // With no person or detail, this is just the kind label.
            return string.Join(" · ", parts);
        }
    }

    /// <summary>The state pill; null while the link is still available.</summary>
    [JsonIgnore]
    public string? Pill => State switch
    {
        Availability.Expired => "Expired",
        Availability.ComputerOffline => "Computer offline",
        Availability.Gone => "Unavailable",
        _ => null,
    };

    /// <summary>
    /// Computer offline keeps full brightness because it only shows a pill; only expired and gone
    /// rows are dimmed.
    /// </summary>
    [JsonIgnore]
    public bool IsDimmed => State is Availability.Expired or Availability.Gone;

    /// <summary>
    /// The Detail an upload link carries for the number of files sent.
    /// </summary>
    public static string UploadDetail(int fileCount) =>
        $"you sent {(fileCount == 1 ? "1 file" : $"{fileCount} files")}";

    /// <summary>
    /// The day grouping's label, compared as local calendar dates — never as durations, which would
    /// drift a day under a clock change.
    /// </summary>
    public static string OpenedLabel(DateTimeOffset opened, DateTimeOffset now, TimeZoneInfo? zone = null)
    {
        zone ??= TimeZoneInfo.Local;
        // Each instant is converted to the zone before taking the date, so an entry opened late
        // last night reads Yesterday even when under 24 hours have passed.
        var openedDate = TimeZoneInfo.ConvertTime(opened, zone).Date;
        var today = TimeZoneInfo.ConvertTime(now, zone).Date;
        if (openedDate == today) return "Today";
        if (openedDate == today.AddDays(-1)) return "Yesterday";
        // The year is shown only for dates outside the current year, for example "Mar 4, 2023".
        return openedDate.ToString(openedDate.Year == today.Year ? "MMM d" : "MMM d, yyyy");
    }

    /// <summary>
    /// The download progress label. With a known total size it shows the percent (held below 100
    /// until done) and, given a positive rate, the time remaining; otherwise it shows the amount
    /// copied, prefixed by the percent when a fraction is known.
    /// </summary>
    public static string ProgressLabel(long received, long? total, double? fraction, double? bytesPerSecond)
    {
        if (total is long size && size > 0)
        {
            // Capped at 99 so the label never reads 100% while bytes remain; 1,990 of 2,000 bytes
            // floors to 99%.
            var percent = Math.Min(99, (int)Math.Floor((double)received / size * 100));
            // A zero, negative or NaN rate fails this test, so no time remaining is shown without
            // a usable rate.
            if (bytesPerSecond is double rate && !(rate <= 0) && size > received)
                return $"{percent}% · {ReceivePage.LinkDownloadProgress.Remaining((int)((size - received) / rate))}";
            return $"{percent}%";
        }

        // No known total means no percent is derived here; one is shown only when a fraction is
        // supplied.
        var copied = ReceivePage.LinkDownload.Size(received) + " copied";
        return fraction is double f
            ? $"{(int)Math.Floor(f * 100)}% · {copied}"
            : copied;
    }

    /// <summary>
    /// A download or review link's finish mapped onto an availability.
    /// </summary>
    public static Availability From(ReceivePage.ReceiveState state) => state switch
    {
        ReceivePage.ReceiveState.Expired => Availability.Expired,
        ReceivePage.ReceiveState.ComputerOffline => Availability.ComputerOffline,
        ReceivePage.ReceiveState.Gone => Availability.Gone,
        _ => Availability.Available,
    };

    /// <summary>
    /// An upload link's finish, decided from whether the record is deleted, its expiry and the
    /// entry's own status.
    /// </summary>
    public static Availability FromUploadLink(
        bool isSoftDeleted,
        DateTimeOffset? expiresAt,
        string? folderEntryStatus,
        DateTimeOffset now)
    {
        // Deletion is checked first, so a deleted link reads Unavailable even when it has also
        // expired.
        if (isSoftDeleted) return Availability.Gone;
        // An expiry exactly equal to now already counts as expired.
        if (expiresAt is DateTimeOffset expiry && expiry <= now) return Availability.Expired;

        // Any status other than the two known ones, including null, is treated as gone.
        return folderEntryStatus switch
        {
            "SUCCESS" => Availability.Available,
            "AGENT_OFFLINE" => Availability.ComputerOffline,
            _ => Availability.Gone,
        };
    }

    /// <summary>
    /// Whether a deep link earns a row: only the three link kinds do; anything else gives null.
    /// </summary>
    public static DeepLink.Destination? Openable(DeepLink.Destination destination) =>
        destination is DeepLink.Destination.UploadLink or DeepLink.Destination.DownloadLink or DeepLink.Destination.ReviewLink
            ? destination
            : null;

    /// <summary>
    /// The numeric values are fixed explicitly so that entries stored as numbers still read back
    /// the same way.
    /// </summary>
    public enum Availability
    {
        Available = 0,
        Expired = 1,
        ComputerOffline = 2,
        Gone = 3,
    }

    /// <summary>
    /// Review is the fallback in KindLabel, so any unlisted value also shows as a review link.
    /// </summary>
    public enum Kind
    {
        Upload = 0,
        Download = 1,
        Review = 2,
    }
}
