namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// The name, and everything else the panel spells out for each of these, sit one line apart in
/// the right pane, so the name itself is never echoed there.
///
/// <c>HasPassword</c> is <c>notEmpty Password</c> fused in: if something other than the field's
/// live input ever commits a value into <c>Password</c>, the countersign row flips with it for
/// free.
/// </summary>
public sealed record LinkSettings
{
    public string Name { get; init; } = string.Empty;

    public bool AllowComments { get; init; } = true;

    public bool AllowDownloads { get; init; } = true;

    public bool AllowUploads { get; init; }

    public bool RequireFolderName { get; init; }

    public bool RequirePassword { get; init; }

    public string Password { get; init; } = string.Empty;

    /// <summary>
    /// The last moment the receiver can open the link, local offset (ADR-00017) — the editor
    /// reads "ending", not "ending at". The field is left absent when the disclosure is closed
    /// (D-020's link-expiry discipline).
    /// </summary>
    public System.DateTimeOffset? ExpiresAt { get; init; }

    /// <summary>
    /// Exposed on the wire; the shipping service rejects the field for share-link callers, so the
    /// initiating UI has no enabled call path to it (D-011's live branch). The panel keeps the
    /// row per the spec — including the deletion default hand-off row — and the creator always
    /// hears it: nudging a switch that names nobody is the deletion default hand-off both ways.
    /// </summary>
    public bool NotifyCreator { get; init; } = true;

    /// <summary>
    /// Whitespace alone does not count as a password.
    /// </summary>
    public bool HasPassword => Password.Trim().Length > 0;

    /// <summary>The expiry for a link that ends with <paramref name="day"/>: the start of the following day, at the same offset.</summary>
    public static System.DateTimeOffset ExpiryEndingDay(System.DateTimeOffset day) =>
        new(day.Date.AddDays(1d), day.Offset);

    /// <summary>The day an expiry ends: the date of the moment one day before it, at the same offset.</summary>
    public static System.DateTimeOffset DayEndedBy(System.DateTimeOffset expiry) =>
        new(expiry.AddDays(-1d).Date, expiry.Offset);
}
