using Ixdalor.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// All lists only download and upload. The type cards are built from it, so a review card never
/// comes from TypeCards and has to be requested through Card.
/// </summary>
public static class LinkTypes
{
    public static readonly IReadOnlyList<LinkType> All = [LinkType.Download, LinkType.Upload];

    public static string Title(this LinkType type) => type switch
    {
        LinkType.Upload => "Upload link",
        LinkType.Download => "Download link",
        _ => "Review link",
    };

    /// <summary>A feature not yet fully shipped.</summary>
    public static bool IsBeta(this LinkType type) => type == LinkType.Download;

    /// <summary>
    /// Any value other than upload or download falls to "review", the same default as Title and
    /// TabTitle.
    /// </summary>
    public static string Slug(this LinkType type) => type switch
    {
        LinkType.Upload => "upload",
        LinkType.Download => "download",
        _ => "review",
    };
}

/// <summary>
/// What a share will apply to, derived from the entries that are selected. A single file can be
/// watched or delivered, and a request to upload needs a folder to receive them. Several things
/// at once share out as one link.
/// </summary>
public sealed class LinkScope
{
    private LinkScope(Kind kind, IReadOnlyList<FolderEntry> entries)
    {
        Scope = kind;
        Entries = entries;
    }

    public enum Kind
    {
        Folder,
        File,
        /// <summary>Several things at once — a review of the lot, or one download of it.</summary>
        Multi,
    }

    /// <summary>What the selection is.</summary>
    public Kind Scope { get; }

    /// <summary>
    /// What was selected.
    /// </summary>
    public IReadOnlyList<FolderEntry> Entries { get; }

    /// <summary>
    /// The folder that receives uploads. Only a single selected folder has one.
    /// </summary>
    public FolderEntry? UploadFolder => Scope == Kind.Folder ? Entries[0] : null;

    /// <summary>
    /// An empty selection yields no scope. Every member below reads Entries[0], so a LinkScope
    /// always has at least one entry.
    /// </summary>
    public static LinkScope? From(IReadOnlyList<FolderEntry> entries)
    {
        if (entries.Count == 0)
            return null;

        // A single entry that is not a navigable folder counts as a file. A folder only becomes
        // Kind.Folder when it can be navigated into.
        if (entries.Count == 1)
            return new LinkScope(entries[0].IsNavigableFolder ? Kind.Folder : Kind.File, entries);

        // Two or more entries are always Multi, even if they are all folders, so UploadFolder is
        // null for them.
        return new LinkScope(Kind.Multi, entries);
    }

    public bool IsFile => Scope == Kind.File;
    public bool IsMulti => Scope == Kind.Multi;

    /// <summary>
    /// For several entries the name joins every entry's name, e.g. "a.mov, b.mov". It is never
    /// null, because Entries is never empty.
    /// </summary>
    public string? DefaultLinkName =>
        Scope == Kind.Multi ? string.Join(", ", Entries.Select(e => e.Name)) : Entries[0].Name;

    /// <summary>
    /// The agent behind the first selected entry.
    /// </summary>
    public Guid? AgentId => Entries[0].AgentId;

    /// <summary>A collection's count, phrased for its settings copy ("these 3 folders").</summary>
    private string MultiNoun => "these " + LinkScopeStats.Of(Entries).CountLabel;
    /// <summary>
    /// Only a Multi scope qualifies. A single file is handled by IsFile instead.
    /// </summary>
    private bool IsOnlyFiles => IsMulti && Entries.All(e => !e.IsNavigableFolder);

    public IReadOnlyList<LinkTypeCard> TypeCards => LinkTypes.All.Select(Card).ToList();

    /// <summary>
    /// Upload's Summary reuses the Guidance wording when the scope cannot take uploads, and only a
    /// single folder gets the real description, via the null-coalescing fallback.
    /// </summary>
    public LinkTypeCard Card(LinkType type) => type switch
    {
        LinkType.Upload => new LinkTypeCard(type,
            Pitch: Scope switch
            {
                Kind.Folder => null,
                Kind.File => "Upload links point at a folder. Start from a folder to collect files.",
                _ => "Upload links point at one folder. Select a single folder to collect files.",
            } ?? "Collect files. People send files into this folder without seeing what’s in it.",
            Capabilities: Scope == Kind.Folder ? "Upload only" : "Available for a single folder",
            DisabledReason: Scope switch
            {
                Kind.Folder => null,
                Kind.File => "Upload links point at a folder. Start from a folder to collect files.",
                _ => "Upload links point at one folder. Select a single folder to collect files.",
            }),

        LinkType.Download => new LinkTypeCard(type,
            IsFile
                ? "Deliver this file. People can play it and download it."
                : IsOnlyFiles
                    ? $"Deliver {MultiNoun}. People can play them and download them."
                    : $"Deliver files. People download what’s in {(IsMulti ? MultiNoun : "this folder")} — nothing to comment on or change.",
            "Download"),

        _ => new LinkTypeCard(type,
            IsFile
                ? "Get notes on this file. People watch it and leave timecoded comments."
                : IsMulti
                    ? $"Get feedback on {MultiNoun}. People browse, watch and comment. You choose if they can also download or upload."
                    : "Get feedback. People watch and comment. You choose if they can also download or upload.",
            IsFile ? "Watch · Comment · Optional download" : "Watch · Comment · Optional download & upload"),
    };

    /// <summary>What the sharing options say for a given type of link.</summary>
    public string SettingsDescription(LinkType type) => type switch
    {
        LinkType.Upload => "Anyone with this link can upload files to this folder. They won’t be able to view its contents.",
        LinkType.Download => Scope switch
        {
            Kind.File => "Anyone with this link can download this file.",
            Kind.Multi => IsOnlyFiles
                ? $"Anyone with this link can download {MultiNoun}. They can’t change anything."
                : $"Anyone with this link can download everything in {MultiNoun}, including subfolders. They can’t change anything.",
            _ => "Anyone with this link can download everything in this folder, including subfolders. They can’t change anything.",
        },
        _ => Scope switch
        {
            Kind.File => "Anyone with this link can watch this file and leave notes on it.",
            Kind.Multi => IsOnlyFiles
                ? $"Anyone with this link can watch {MultiNoun} and leave notes on them."
                : $"Anyone with this link can browse {MultiNoun} and watch what’s there.",
            _ => $"Anyone with this link can browse every folder inside {Entries[0].Name} and watch what’s there.",
        },
    };

    /// <summary>The header line: the link's name and, where known, what it holds. Assembled
    /// here, not in the template, because the conditionals (a file's size, a folder's stats)
    /// need the scope.</summary>
    public string HeaderLabel(LinkScopeStats? stats)
    {
        // DefaultLinkName is never null here because Entries always has at least one item.
        var parts = new List<string> { DefaultLinkName! };

        switch (Scope)
        {
            case Kind.Folder:
                if (stats is not null)
                {
                    parts.Add(stats.CountLabel);
                    // A folder's size is left out while its stats are partial, so an incomplete
                    // total is never shown as the folder's size.
                    if (stats.TotalBytes > 0 && !stats.IsPartial)
                        parts.Add(LinkScopeBytes.Format(stats.TotalBytes));
                }
                break;

            case Kind.File:
                // A file of zero size shows just its name, with no byte count.
                if (Entries[0].Size > 0)
                    parts.Add(LinkScopeBytes.Format(Entries[0].Size));
                break;

            default: // a collection
                // The count label comes from the selection itself, so it appears even before any
                // stats arrive. The size is added only when stats are present and non-zero, and
                // unlike the folder case it does not check IsPartial.
                parts.Add(LinkScopeStats.Of(Entries).CountLabel);
                if (stats is not null && stats.TotalBytes > 0)
                    parts.Add(LinkScopeBytes.Format(stats.TotalBytes));
                break;
        }

        return string.Join(" · ", parts);
    }
}
