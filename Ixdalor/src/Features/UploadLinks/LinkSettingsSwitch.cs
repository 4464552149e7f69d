namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// One toggle in the settings panel, as the panel shows it: a sentence of what it does and one
/// line naming who can act on it. The set is fixed outside ongoing uploads — the spec rejects
/// look-alike switches whose copy promises non-existent powers, so the panel is
/// exactly these, each at its spec'd default.
/// </summary>
public sealed record LinkSettingsSwitch(LinkSettingsSwitchKey Key, string Label, string Detail)
{
    /// <summary>
    /// Each switch is one shared instance, so code can compare by reference or by Key; the records'
    /// value equality also matches identical copies.
    /// </summary>
    public static readonly LinkSettingsSwitch Comment = new(LinkSettingsSwitchKey.Comment, "Comment", "Timecoded notes and replies");

    public static readonly LinkSettingsSwitch Upload = new(LinkSettingsSwitchKey.Upload, "Upload", "Add files to whichever folder they’re viewing");

    /// <summary>
    /// Download is a factory rather than a field because its detail line depends on whether the
    /// link shares one file or a folder.
    /// </summary>
    public static LinkSettingsSwitch Download(bool ofFile) => new(
        LinkSettingsSwitchKey.Download,
        "Download",
        ofFile ? "Save the original file" : "Save originals of any file");

    public static readonly LinkSettingsSwitch RequireFolderName = new(LinkSettingsSwitchKey.RequireFolderName, "Require folder name", "The sender names this delivery before uploading");

    public static readonly LinkSettingsSwitch KeepFolderStructure = new(LinkSettingsSwitchKey.KeepFolderStructure, "Keep folder structure", "Downloads arrive in the folders they’re in here");
}
