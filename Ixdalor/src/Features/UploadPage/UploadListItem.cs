using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Ixdalor.Features.UploadPage;

/// <summary>
/// One row of the visible list ("…/test/all upload" ▸ `test` ▸ files): a file, or a
/// step down into a subfolder of this upload. `DetailText` and `Status` recompute per
/// level, and on the step-down rows they reflect only that subtree.
/// </summary>
public sealed partial class UploadListItem : ObservableObject
{
    public required string Id { get; init; }
    public required string Name { get; init; }
    public required bool IsFolder { get; init; }

    [ObservableProperty]
    private string _detailText = "";

    [ObservableProperty]
    private UploadRowState _status;

    public static UploadListItem ForFile(UploadFileItem file) => new()
    {
        Id = file.Id,
        Name = file.UploadFilename,
        IsFolder = false,
    };

    public static UploadListItem ForFolder(UploadFolderRef folder) => new()
    {
        Id = folder.Id,
        Name = folder.Name,
        IsFolder = true,
    };

    /// <summary>
    /// Recomputes this row from the files it covers: anything uploading, or waiting
    /// beside finished files, reads as uploading; then failed; then done once nothing
    /// waits. A step-down row covering nothing stays Waiting.
    /// </summary>
    internal void Apply(IReadOnlyList<UploadFileItem> files)
    {
        // Sizes are summed over the covered files only, so a step-down row shows its own subtree's
        // bytes.
        string size = UploadByteCount.Size(files.Sum(f => f.Size));
        // Folder rows add a file count before the size; file rows show the size alone.
        DetailText = IsFolder ? TEXT.FilesCount(files.Count) + " · " + size : size;
        bool uploading = files.Any(f => f.Status == UploadRowState.Uploading);
        bool waiting = files.Any(f => f.Status == UploadRowState.Waiting);
        bool done = files.Any(f => f.Status == UploadRowState.Done);
        bool failed = files.Any(f => f.Status == UploadRowState.Failed);
        // Mixed waiting and finished files read as uploading because the batch is still moving; an
        // empty list has no flags set and falls through to Waiting.
        Status = uploading || (waiting && (done || failed)) ? UploadRowState.Uploading
            : failed ? UploadRowState.Failed
            : done && !waiting ? UploadRowState.Done
            : UploadRowState.Waiting;
    }
}
