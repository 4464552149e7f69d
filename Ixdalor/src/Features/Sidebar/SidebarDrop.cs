using Microsoft.UI.Xaml;
using Ixdalor.Features.FileBrowser;

namespace Ixdalor.Features.Sidebar;

/// <summary>The sidebar's cross-agent folder-drop target event.</summary>
/// <param name="Target">The agent root (<see cref="SidebarItemKind.LocalComputer"/>) or Remote Folder row the items were dropped on.</param>
/// <param name="Sources">The dragged items' absolute paths.</param>
/// <param name="Copy">Whether the drop selected the copy operation.</param>
/// <param name="Dragged">Per-source envelope metadata from the drag payload, parallel to <paramref name="Sources"/>; empty when the items are not Ixdalor-owned.</param>
public sealed record SidebarFolderDrop(SidebarItem Target, IReadOnlyList<string> Sources, bool Copy, IReadOnlyList<ProxyListing.V1.ProxyDraggedEntry> Dragged);

/// <summary>
/// The drop routing of the sidebar's folder rows: dropping items on an agent
/// root or Remote Folder row copies or moves them into that folder on that
/// computer.
/// </summary>
internal static class SidebarDrop
{
    /// <summary>
    /// The folder row's Sri destination — the row's agent (a Remote Folder's own,
    /// or the LOCAL COMPUTER fallback <paramref name="localAgentId"/>) plus its
    /// path — or <see langword="null"/> for a row without a path or when no agent
    /// id is known.
    /// </summary>
    public static string DestinationSri(SidebarItem item, Guid? localAgentId)
    {
        // A Remote Folder's own agent wins over the local fallback. If neither id is known, or the
        // row has no path, there is no destination and drops are rejected.
        if (item.Path is not { } path || (item.AgentId ?? localAgentId) is not { } agentId)
        {
            return null;
        }

        return Ixdalor.Core.Models.Sri.TryBuild(agentId, path);
    }

    /// <summary>
    /// Marks a folder-row drag-over as a copy or move, or rejects it when the
    /// drop would be a no-op.
    /// </summary>
    /// <param name="e">The row's drag-over event.</param>
    /// <param name="destinationSri">The row's Sri destination, or <see langword="null"/> for non-folder rows — which reject the drop.</param>
    public static void HandleDragOver(DragEventArgs e, string destinationSri)
    {
        // The operation starts as None, so every failing check below leaves the drop rejected.
        e.AcceptedOperation = Windows.ApplicationModel.DataTransfer.DataPackageOperation.None;
        // All three conditions must hold: a folder destination, a readable transfer payload, and
        // not a no-op. An example of a no-op is dropping items back into the folder they already
        // sit in.
        if (destinationSri is not null
            && Ixdalor.Features.FileBrowser.TransferDrag.TryReadPayload(e, out var sources, out var copy)
            && !Ixdalor.Core.Models.Sri.IsNoOpDrop(sources, destinationSri))
        {
            e.AcceptedOperation = copy
                ? Windows.ApplicationModel.DataTransfer.DataPackageOperation.Copy
                : Windows.ApplicationModel.DataTransfer.DataPackageOperation.Move;
            // DragUIOverride can be null, in which case only the accepted operation is set, with
            // no caption.
            if (e.DragUIOverride is { } uiOverride)
            {
                uiOverride.Caption = copy ? "Copy" : "Move";
                uiOverride.IsCaptionVisible = true;
                uiOverride.IsGlyphVisible = true;
            }
        }

        // The event is marked handled even when rejected, so parent elements do not reinterpret
        // the drag over this row.
        e.Handled = true;
    }
}
