using System.Collections.Generic;

namespace Ixdalor.Features.ReceivePage;

/// <summary>
/// One entry of a public link, flattened off the API schema: a file, a folder, or a
/// selected item inside a folder. `Path` is the wire path minus the item's own name,
/// so it is empty for a top-level item.
/// </summary>
public sealed record ReceivedLinkItem(
    string Name,
    ReceivedLinkItem.ItemKind Kind,
    long Size,
    IReadOnlyList<string> Path)
{
    /// <summary>
    /// The displayed kind names: the API's SCREAMING_CASE is mapped away once, here,
    /// instead of leaking into cells.
    /// </summary>
    public enum ItemKind { Folder, Video, Audio, Image, File }

    /// <summary>
    /// Any unknown or new kind string from the API shows as a generic file rather than failing.
    /// </summary>
    public static ItemKind KindFrom(string raw) => raw switch
    {
        "FOLDER" => ItemKind.Folder,
        "VIDEO" => ItemKind.Video,
        "AUDIO" => ItemKind.Audio,
        "IMAGE" => ItemKind.Image,
        _ => ItemKind.File,
    };

    /// <summary>
    /// The fallback label covers ItemKind.File, which is shown as "Document".
    /// </summary>
    public static string Label(ItemKind kind) => kind switch
    {
        ItemKind.Folder => "Folder",
        ItemKind.Video => "Video",
        ItemKind.Audio => "Audio",
        ItemKind.Image => "Image",
        _ => "Document",
    };

    /// <summary>The Received Files detail column for this entry.</summary>
    public string DetailLine => Kind == ItemKind.Folder
        ? Label(Kind)
        : Label(Kind) + " · " + LinkDownload.Size(Size);
}
