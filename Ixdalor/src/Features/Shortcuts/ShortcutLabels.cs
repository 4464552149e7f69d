namespace Ixdalor.Features.Shortcuts;

/// <summary>The cheat sheet's title and Segoe Fluent glyph for each scope pill and section header.</summary>
internal static class ShortcutLabels
{
    public static string Title(this ShortcutScope scope) => scope switch
    {
        ShortcutScope.App => "App",
        ShortcutScope.Files => "Files",
        ShortcutScope.Player => "Player",
        _ => scope.ToString(),
    };

    public static string Glyph(this ShortcutScope scope) => scope switch
    {
        ShortcutScope.App => "\uE737",
        ShortcutScope.Files => "\uE8B7",
        ShortcutScope.Player => "\uE768",
        _ => "\uE765",
    };

    public static string Title(this ShortcutSection section) => section switch
    {
        ShortcutSection.Window => "Window",
        ShortcutSection.FileBrowser => "File browser",
        ShortcutSection.ImageViewer => "Image viewer",
        ShortcutSection.Comments => "Comments",
        ShortcutSection.Player => "Player",
        _ => section.ToString(),
    };

    public static string Glyph(this ShortcutSection section) => section switch
    {
        ShortcutSection.Window => "\uE8A7",
        ShortcutSection.FileBrowser => "\uE8B7",
        ShortcutSection.ImageViewer => "\uEB9F",
        ShortcutSection.Comments => "\uE90A",
        ShortcutSection.Player => "\uE768",
        _ => "\uE765",
    };
}
