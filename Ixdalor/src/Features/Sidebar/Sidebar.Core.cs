/*
 * Icon glyph constants and the sidebar's item kinds, one of which is a local folder that is
 * missing.
 */
namespace Ixdalor.Features.Sidebar;

/// <summary>Segoe MDL2 Assets codepoints.</summary>
internal static class SidebarGlyphs
{
    /// <summary>
    /// Each constant is a single character that shows as an icon only when drawn in the font named
    /// above.
    /// </summary>
    public const string Folder = "\uE8B7";
    public const string Computer = "\uE977";
    public const string Phone = "\uE1C9";
    public const string ChevronRight = "\uE76C";
    public const string ChevronDown = "\uE70D";
    public const string Warning = "\uE7BA";
    public const string Refresh = "\uE72C";
    public const string AddFolder = "\uE8F4";
    public const string Delete = "\uE74D";
}

public enum SidebarItemKind { LocalFolder, RemoteFolder, MissingLocalFolder }
