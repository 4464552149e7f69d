namespace Ixdalor.Features.Sidebar;

/// <summary>Which way the sidebar's device sections are filtered by presence.</summary>
public enum DevicePresenceFilter { All, OnlineOnly }

/// <summary>
/// The inline card a sidebar section shows in place of rows: a title, a message and, where the
/// user can do something about it, the action button's title.
/// </summary>
public abstract record SidebarEmptyState(string Title, string Message, string? ButtonTitle)
{
    /// <summary>This computer shares no folder yet; the button adds one.</summary>
    public sealed record NoLocalFolders() : SidebarEmptyState(
        "No shared folders",
        "Share a folder to reach its files from your other computers.",
        "Add Folder");

    /// <summary>The user has no computer besides this one.</summary>
    public sealed record NoOtherDevices() : SidebarEmptyState(
        "No other computers",
        "Install Ixdalor on another computer to reach its files here.",
        null);

    /// <summary>Nobody shares a computer or folder with the user.</summary>
    public sealed record NothingSharedWithMe() : SidebarEmptyState(
        "Nothing shared with you",
        "Computers and folders that others share with you show up here.",
        null);

    /// <summary>The online filter hides every computer of the section; the button shows them again.</summary>
    public sealed record AllOffline(int Count) : SidebarEmptyState(
        "None online",
        Count == 1 ? "1 computer is offline." : $"{Count} computers are offline.",
        "Show Offline");
}
