namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// The choices the settings sheet asks for, for one link type and scope. An upload link only
/// offers the folder-name switch; a reviewer link offers comments, downloads and uploads.
/// </summary>
public sealed class LinkSettingsForm
{
    public LinkSettingsForm(LinkType type, LinkScope scope)
    {
        Type = type;
        Scope = scope;
    }

    public LinkType Type { get; }

    public LinkScope Scope { get; }

    /// <summary>What the Watch choice lets a viewer do, worded for one file or for a folder.</summary>
    public string WatchDetail => Scope.IsFile ? "Play the file in full quality" : "Every folder and file inside, as it changes";

    /// <summary>
    /// The switches a reviewer link carries, in display order. Uploads are offered on a folder
    /// only.
    /// </summary>
    public IReadOnlyList<LinkSettingsSwitch> ReviewerSwitches => Type == LinkType.Review
        ? [LinkSettingsSwitch.Comment, LinkSettingsSwitch.Download(Scope.IsFile), .. Scope.IsFile ? [] : new[] { LinkSettingsSwitch.Upload }]
        : Array.Empty<LinkSettingsSwitch>();

    /// <summary>The switch an upload link lets the client demand, or null for the other types.</summary>
    public LinkSettingsSwitch? UploadSwitch => Type == LinkType.Upload ? LinkSettingsSwitch.RequireFolderName : null;

    /// <summary>
    /// What the email switch says depends on the link: uploads over an upload link, downloads
    /// over a download link, and new comments and uploads otherwise.
    /// </summary>
    public string NotifyLabel => Type switch
    {
        LinkType.Upload => "Notify me when files are uploaded",
        LinkType.Download => "Notify me when files are downloaded",
        _ => "Notify me about new comments and uploads",
    };

    /// <summary>Why the settings can't be accepted right now, or null when they can.</summary>
    public string? Blocker(LinkSettings settings, DateTimeOffset? now = null)
    {
        if (settings.RequirePassword && !settings.HasPassword) return "Enter a password, or turn Require password off.";
        // An expiry equal to now already counts as past.
        if (settings.ExpiresAt is { } expiresAt && expiresAt <= (now ?? DateTimeOffset.Now)) return "Pick an expiry that is still ahead.";
        // Only the first entry is checked here; an empty Entries list throws.
        if (Scope.Entries[0].Sri is null) return "This item can’t be linked yet. Try again once it has loaded.";
        return null;
    }

    /// <summary>
    /// The request the settings sheet hands back, or null while their own validation (or an
    /// item without an id) says the link can't be made.
    /// </summary>
    public LinkCreateRequest? Request(LinkSettings settings, DateTimeOffset? now = null)
    {
        // Every entry needs an id, not just the first one Blocker looks at, because each id goes
        // into TargetSris.
        if (Blocker(settings, now) is not null || Scope.Entries.Any(static e => e.Sri is null)) return null;

        // A blank or all-space name falls back to the scope's default name.
        var name = settings.Name.Trim();
        var review = Type == LinkType.Review;

        return new LinkCreateRequest(
            Type,
            name.Length == 0 ? Scope.DefaultLinkName : name,
            Scope.Entries.Select(static e => e.Sri!).ToList(),
            settings.RequirePassword ? settings.Password : null,
            settings.ExpiresAt,
            settings.NotifyCreator,
            review ? settings.AllowComments : null,
            review ? settings.AllowDownloads : null,
            review && !Scope.IsFile ? settings.AllowUploads : null,
            Type == LinkType.Upload ? settings.RequireFolderName : null);
    }
}
