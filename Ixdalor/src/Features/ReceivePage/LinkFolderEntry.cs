namespace Ixdalor.Features.ReceivePage;

/// <summary>
/// One entry of a review link's folder listing, as the folder page reads it: the
/// review-page twin of <see cref="ReceivedLinkItem"/>, with the modification date the
/// listing carries and the kind in the presenter's vocabulary.
/// </summary>
public sealed record LinkFolderEntry(
    string Name,
    LinkEntryKind Kind,
    long Size,
    DateTimeOffset? ModifiedAt)
{
    /// <summary>The same kind in the download page's vocabulary, for handing an entry on to a download.</summary>
    public ReceivedLinkItem.ItemKind ItemKind => Kind switch
    {
        LinkEntryKind.Folder => ReceivedLinkItem.ItemKind.Folder,
        LinkEntryKind.Video => ReceivedLinkItem.ItemKind.Video,
        LinkEntryKind.Audio => ReceivedLinkItem.ItemKind.Audio,
        LinkEntryKind.Image => ReceivedLinkItem.ItemKind.Image,
        _ => ReceivedLinkItem.ItemKind.File,
    };

    /// <summary>
    /// The API's kind string, read as <see cref="ReceivedLinkItem.KindFrom"/> reads it: a missing
    /// or unknown kind is a plain file.
    /// </summary>
    public static LinkEntryKind KindFrom(string? raw) => KindOf(ReceivedLinkItem.KindFrom(raw ?? ""));

    /// <summary>The download page's kind in the review page's vocabulary, converted by name.</summary>
    public static LinkEntryKind KindOf(ReceivedLinkItem.ItemKind kind) => kind switch
    {
        ReceivedLinkItem.ItemKind.Folder => LinkEntryKind.Folder,
        ReceivedLinkItem.ItemKind.Video => LinkEntryKind.Video,
        ReceivedLinkItem.ItemKind.Audio => LinkEntryKind.Audio,
        ReceivedLinkItem.ItemKind.Image => LinkEntryKind.Image,
        _ => LinkEntryKind.File,
    };
}

/// <summary>One page of a review link's folder listing; a null cursor means the listing is complete.</summary>
public sealed record LinkFolderPage(IReadOnlyList<LinkFolderEntry> Entries, string? NextCursor);
