namespace Ixdalor.Features.UploadPage;

/// <summary>
/// A subfolder by identity plus display name. Carries the `path` on purpose:
/// folders sharing one name still need their own Choose Folder row and toast.
/// </summary>
public sealed record UploadFolderRef(string Id, string Name, string Path);
