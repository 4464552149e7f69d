using System;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// One row of the hub's Links grid: name, URL, folder, host and host status,
/// creator, file count, activity, timestamps, and whether a password is required.
///
/// <see cref="IsSoftDeleted"/> travels with the row. A password is never part of this model.
/// </summary>
public sealed class UploadLinkRow
{
    public required Guid Id { get; init; }
    public required string Name { get; init; }
    public required string Url { get; init; }
    public required string FolderName { get; init; }
    public required string ComputerName { get; init; }
    public bool ComputerOnline { get; init; }
    public required string CreatorEmail { get; init; }
    public string? CreatorAvatarUrl { get; init; }
    public int FileCount { get; init; }
    public DateTimeOffset? InsertedAt { get; init; }
    public DateTimeOffset? ExpiresAt { get; init; }
    public bool PasswordRequired { get; init; }
    public bool IsSoftDeleted { get; init; }
    public LinkType LinkType { get; init; }
    public LinkSwitches Switches { get; init; }
    public LinkActivity Activity { get; init; } = LinkActivity.None;

    /// <summary>
    /// Soft-deleted or past-expiry links are expired; a missing expiry never is.
    /// </summary>
    public UploadLinkStatus Status
    {
        // Evaluated against the clock on every read, so the same row can move from Active or
        // Offline to Expired without being rebuilt.
        get
        {
            // Expiry is checked before host status, so an expired link on an offline host shows
            // Expired. The boundary counts as expired: a link whose expiry equals the current UTC
            // time is already Expired.
            if (IsSoftDeleted || ExpiresAt is { } expires && expires <= DateTimeOffset.UtcNow)
                return UploadLinkStatus.Expired;
            // Offline is reported only for links that are neither soft-deleted nor expired.
            if (!ComputerOnline)
                return UploadLinkStatus.Offline;
            return UploadLinkStatus.Active;
        }
    }
}

/// <summary>
/// One file row in the hub's per-link panel.
/// </summary>
public sealed class UploadLinkFileEntry
{
    public required Guid Id { get; init; }
    public required string DisplayName { get; init; }
    /// <summary>
    /// Size in bytes; nothing here constrains it to be non-negative.
    /// </summary>
    public long SizeBytes { get; init; }

    /// <summary>When the file was registered.</summary>
    public DateTimeOffset? CreatedAt { get; init; }
}
