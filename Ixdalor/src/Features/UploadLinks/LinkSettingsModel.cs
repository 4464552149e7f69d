using System;
using System.Collections.Generic;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// The switches on a link's settings panel. Every switch defaults off.
/// </summary>
public sealed record LinkSwitches
{
    /// <summary>
    /// Every switch defaults to false; a new LinkSwitches is all off.
    /// </summary>
    public bool AllowComments { get; init; }

    public bool AllowDownloads { get; init; }

    public bool AllowUploads { get; init; }

    public bool RequireFolderName { get; init; }

    public bool KeepFolderStructure { get; init; }

    /// <summary>
    /// Every switch on the panel by its key — the panel's generic read, where it walks rows rather than naming
    /// them.
    /// </summary>
    public bool this[LinkSettingsSwitchKey key] => key switch
    {
        LinkSettingsSwitchKey.Comment => AllowComments,
        LinkSettingsSwitchKey.Download => AllowDownloads,
        LinkSettingsSwitchKey.Upload => AllowUploads,
        LinkSettingsSwitchKey.RequireFolderName => RequireFolderName,
        LinkSettingsSwitchKey.KeepFolderStructure => KeepFolderStructure,
        _ => throw new ArgumentOutOfRangeException(nameof(key), key, null)
    };

    /// <summary>This set with one switch changed: the panel's generic move, by row key.</summary>
    public LinkSwitches With(LinkSettingsSwitchKey key, bool value) => key switch
    {
        LinkSettingsSwitchKey.Comment => this with {AllowComments = value},
        LinkSettingsSwitchKey.Download => this with {AllowDownloads = value},
        LinkSettingsSwitchKey.Upload => this with {AllowUploads = value},
        LinkSettingsSwitchKey.RequireFolderName => this with {RequireFolderName = value},
        LinkSettingsSwitchKey.KeepFolderStructure => this with {KeepFolderStructure = value},
        _ => throw new ArgumentOutOfRangeException(nameof(key), key, null)
    };
}

/// <summary>
/// The rows a link's settings panel shows and the model that arranges them. Upload links present a single
/// folder-name row and download links a single folder-structure row; every other type shows comments and
/// downloads, and uploads where they apply.
/// </summary>
public sealed record LinkPanelSettings
{
    /// <param name="type">The link's type.</param>
    /// <param name="switches">What each row is set to.</param>
    /// <param name="holdsFolder">Whether the link holds a folder; null when that is not known.</param>
    public LinkPanelSettings(LinkType type, LinkSwitches switches, bool? holdsFolder = null)
    {
        Type = type;
        Switches = switches;
        HoldsFolder = holdsFolder;
        // The offer starts from the switches given at construction, so a panel built with uploads
        // on already counts as having offered them.
        UploadsOffered = switches.AllowUploads;
    }

    public LinkType Type { get; }

    /// <summary>What each row is set to.</summary>
    public LinkSwitches Switches { get; private init; }

    /// <summary>Whether the link holds a folder; null when that is not known.</summary>
    public bool? HoldsFolder { get; init; }

    /// <summary>
    /// This panel with different switches, its upload offer kept in step: once uploads came on, they stay offered.
    /// </summary>
    public LinkPanelSettings WithSwitches(LinkSwitches switches) =>
        this with {Switches = switches, UploadsOffered = UploadsOffered || switches.AllowUploads};

    /// <summary>Whether uploads were ever switched on for this panel.</summary>
    public bool UploadsOffered { get; private init; }

    /// <summary>The panel's title: review's headline is about reviewers, where the others describe the link.</summary>
    public string Title => Type == LinkType.Review ? "Reviewers can" : "Link Settings";

    /// <summary>
    /// The rows the panel presents:
    /// <list type="bullet">
    /// <item><description>Upload links: the folder-name row only.</description></item>
    /// <item><description>Download links: the folder-structure row only.</description></item>
    /// <item><description>Every other type: Comment, then Download (enabled only while the link is known to hold no folder), then Upload while the link holds a folder, uploads are on, or the folder state is unknown and uploads were offered.</description></item>
    /// </list>
    /// </summary>
    public IReadOnlyList<LinkSettingsSwitch> Rows
    {
        get
        {
            // Upload and Download links ignore the switches and the folder state entirely, and
            // each shows exactly one row.
            switch (Type)
            {
                case LinkType.Upload:
                    return [LinkSettingsSwitch.RequireFolderName];
                case LinkType.Download:
                    return [LinkSettingsSwitch.KeepFolderStructure];
                default:
                    var rows = new List<LinkSettingsSwitch>
                    {
                        LinkSettingsSwitch.Comment,
                        LinkSettingsSwitch.Download(HoldsFolder is false) with {Label = "Download files"}
                    };
                    // The upload row stays visible once uploads were offered while the folder
                    // state is unknown. Switching uploads off then does not make the row vanish
                    // under the user. With HoldsFolder false and uploads off, the row is hidden
                    // even if it was offered before.
                    if (HoldsFolder is true || Switches.AllowUploads || HoldsFolder is null && UploadsOffered)
                    {
                        rows.Add(LinkSettingsSwitch.Upload with {Label = "Upload files"});
                    }

                    return rows;
            }
        }
    }
}
