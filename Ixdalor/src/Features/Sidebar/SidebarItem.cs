namespace Ixdalor.Features.Sidebar;

/// <summary>
/// One row of the sidebar — either a device row in the Computers section or a
/// Shared Folders entry.
/// </summary>
public sealed class SidebarItem
{
    /// <summary>
    /// The row's title — a device's display name or a Shared Folders
    /// entry's root name.
    /// </summary>
    public required string Name { get; init; }

    /// <summary>The row's kind — drives the View's template selection.</summary>
    public required SidebarItemKind Kind { get; init; }

    /// <summary>The glyph shown at the start of the row.</summary>
    public required string Glyph { get; init; }

    /// <summary>
    /// The folder path — set for folder rows and Shared Folders entries;
    /// <see langword="null"/> for a device row or any other kind.
    /// </summary>
    public string Path { get; init; }

    /// <summary>
    /// The device's Agent id. Set for a device row and on folders nested under a
    /// Remote Folders row, so drops and transfers from that folder target the
    /// right Agent; <see langword="null"/> otherwise.
    /// </summary>
    public Guid? AgentId { get; init; }

    /// <summary>
    /// The enclosing agent's display name — drives the sidebar's duplicate-name
    /// decoration; <see langword="null"/> where not set.
    /// </summary>
    public string AgentName { get; init; }

    /// <summary>
    /// The Shared Folders root's own name — set on rows whose context menu
    /// carries base/root coords. Distinct from <see cref="Name"/>. Rows without
    /// their own menu leave this <see langword="null"/>.
    /// </summary>
    public string SharedRootName { get; init; }

    /// <summary>
    /// The Shared Folders root's absolute path — set alongside
    /// <see cref="SharedRootName"/>; the context menu's base/root argument.
    /// </summary>
    public string SharedRootPath { get; init; }
}
