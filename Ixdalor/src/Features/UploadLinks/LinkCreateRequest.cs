namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// What the settings sheet hands back. The switches a link type doesn't understand are null
/// rather than false, so the request never carries options that don't apply to it.
/// </summary>
public sealed record LinkCreateRequest(
    LinkType Type,
    string Name,
    IReadOnlyList<string> TargetSris,
    string? Password,
    DateTimeOffset? ExpiresAt,
    bool NotifyCreator,
    bool? AllowComments,
    bool? AllowDownloads,
    bool? AllowUploads,
    bool? RequireFolderName);
