/*
 * Protobuf enums for link review: comment mode, entry kind and view mode. Each has Unspecified at
 * 0 and carries its proto name in OriginalName.
 */
using Google.Protobuf.Reflection;

namespace LinkReview.V1;

public enum CommentsMode
{
    [OriginalName("COMMENTS_MODE_UNSPECIFIED")] Unspecified = 0,
    [OriginalName("COMMENTS_MODE_OFF")] Off = 1,
    [OriginalName("COMMENTS_MODE_NO_FILE")] NoFile = 2,
    [OriginalName("COMMENTS_MODE_POST")] Post = 3,
    [OriginalName("COMMENTS_MODE_READ_ONLY")] ReadOnly = 4,
}

/// <summary>
/// Folder through File are numbered 1 to 5, while Ixdalor.Features.ReceivePage.LinkEntryKind has
/// the same order starting at 0, so the values differ by one.
/// </summary>
public enum EntryKind
{
    [OriginalName("ENTRY_KIND_UNSPECIFIED")] Unspecified = 0,
    [OriginalName("ENTRY_KIND_FOLDER")] Folder = 1,
    [OriginalName("ENTRY_KIND_VIDEO")] Video = 2,
    [OriginalName("ENTRY_KIND_AUDIO")] Audio = 3,
    [OriginalName("ENTRY_KIND_IMAGE")] Image = 4,
    [OriginalName("ENTRY_KIND_FILE")] File = 5,
}

public enum ViewMode
{
    [OriginalName("VIEW_MODE_UNSPECIFIED")] Unspecified = 0,
    [OriginalName("VIEW_MODE_LIST")] List = 1,
    [OriginalName("VIEW_MODE_GRID")] Grid = 2,
}
