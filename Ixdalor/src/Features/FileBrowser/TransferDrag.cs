using Google.Protobuf;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Connect;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Features.Transfers;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.ApplicationModel.DataTransfer;
using Windows.ApplicationModel.DataTransfer.DragDrop;
using Windows.Storage;

namespace Ixdalor.Features.FileBrowser;

/// <summary>
/// Drag and drop for the desktop file browser. A drag carries the Sris of the dragged
/// rows as a newline-separated list, the dragged rows themselves as encoded messages,
/// and, for drops onto other Windows surfaces, the files behind them. When the drop
/// hovers over a directory row, that folder is the target; otherwise the folder shown.
/// </summary>
internal static class TransferDrag
{
    const string LogCategory = "TransferDrag";

    /// <summary>
    /// The drop reads this property to learn the dragged Sris. Dragging and dropping must use the
    /// same name.
    /// </summary>
    public const string SriFormat = "IxdalorSriList";

    public const string DraggedFormat = "IxdalorDraggedRows";

    /// <summary>
    /// Writes what each dragged row is, for <see cref="ProxyTransferExpansion"/> to look
    /// at on the drop. The rows travel as the generated messages, base64-encoded, one per
    /// line. Rows without a Sri are left out.
    /// </summary>
    public static void AttachDragged(DataPackage data, IEnumerable<object> items)
    {
        // Rows without a Sri are skipped exactly as CollectSris skips them, so both lists stay in
        // the same order and ReadDragged can match them one to one.
        var rows = items
            .OfType<FolderEntry>()
            .Where(entry => !string.IsNullOrEmpty(entry.Sri))
            .Select(entry => Convert.ToBase64String(
                ProxyTransferExpansion.Dragged(entry).ToByteArray()));
        // Newline works as a separator because base64 never contains one.
        data.Properties[DraggedFormat] = string.Join('\n', rows);
    }

    /// <summary>
    /// The dragged rows written by <see cref="AttachDragged"/>, where they decode and
    /// their Sris match <paramref name="sources"/> exactly; otherwise rows carrying only
    /// the bare Sris.
    /// </summary>
    public static IReadOnlyList<ProxyListing.V1.ProxyDraggedEntry> ReadDragged(
        DragEventArgs e,
        IReadOnlyList<string> sources)
    {
        if (e.DataView.Properties.TryGetValue(DraggedFormat, out var value) &&
            value is string text)
        {
            try
            {
                var rows = text.Split('\n', StringSplitOptions.RemoveEmptyEntries)
                    .Select(line => ProxyListing.V1.ProxyDraggedEntry.Parser
                        .ParseFrom(Convert.FromBase64String(line)))
                    .ToList();
                // The rows are used only when they match the Sri list in count and order; any
                // mismatch, for example a stale or partial property, falls back to bare Sris.
                if (rows.Select(row => row.Sri).SequenceEqual(sources))
                {
                    return rows;
                }
            }
            catch (Exception ex) when (
                ex is FormatException or Google.Protobuf.InvalidProtocolBufferException)
            {
                IxdalorLog.Warn(LogCategory, $"Unreadable dragged rows: {ex.Message}",
                    nameof(ReadDragged));
            }
        }

        // A fallback row has only its Sri set, so directory and invented flags read as false.
        return sources.Select(sri => new ProxyListing.V1.ProxyDraggedEntry { Sri = sri })
            .ToList();
    }

    /// <summary>
    /// Rows still pending as proxies are taken out of the drag; other items pass through unchanged.
    /// </summary>
    public static IReadOnlyList<object> Draggable(IEnumerable<object> items)
    {
        return items
            .Where(item => !(item is FolderEntry entry && entry.IsPendingProxy))
            .ToList();
    }

    public static IReadOnlyList<string> CollectSris(IEnumerable<object> items)
    {
        return items
            .OfType<FolderEntry>()
            .Select(x => x.Sri)
            .Where(s => !string.IsNullOrEmpty(s))
            .Cast<string>()
            .ToList();
    }

    /// <summary>
    /// Attaches a storage items data provider to the dragged package, so a drop onto
    /// Explorer (or any Windows surface) gets the files it expects: items are resolved on
    /// demand from the paths <paramref name="resolvePath"/> gives. Entries without a path
    /// are left out.
    /// </summary>
    public static void AttachFiles(DataPackage data, IEnumerable<object> items, Func<FolderEntry, string> resolvePath)
    {
        // A row whose resolvePath returns null or empty is dropped here, so Explorer gets only the
        // files that have a path.
        var files = items
            .OfType<FolderEntry>()
            .Select(entry => (Path: resolvePath(entry), IsDirectory: entry.IsDirectory))
            .Where(x => !string.IsNullOrEmpty(x.Path))
            .Select(x => (x.Path, x.IsDirectory))
            .ToList();
        // With nothing to offer, no StorageItems format is set, so other surfaces do not see a
        // file drop that would come up empty.
        if (files.Count == 0)
        {
            return;
        }

        data.SetDataProvider(StandardDataFormats.StorageItems, async request =>
        {
            // The deferral keeps the request open across the await; finally completes it even on
            // failure, or the target would wait forever.
            var deferral = request.GetDeferral();
            try
            {
                var storage = await ResolveStorageItemsAsync(files);
                // SetData is left out when nothing resolved, so the target gets no StorageItems at
                // all rather than an empty list.
                if (storage.Count > 0)
                {
                    request.SetData(storage);
                }
            }
            catch (Exception ex)
            {
                IxdalorLog.Warn(LogCategory, $"Drag data provider failed: {ex.Message}", nameof(AttachFiles));
            }
            finally
            {
                deferral.Complete();
            }
        });
    }

    /// <summary>
    /// Resolves every attachable entry in turn, on one <see cref="MountTimeouts.Verdict"/>
    /// budget across all of them, since a stat on a mounted path may not answer at all.
    /// Once the budget is spent, the items resolved so far are returned.
    /// </summary>
    private static async Task<List<IStorageItem>> ResolveStorageItemsAsync(
        IReadOnlyList<(string Path, bool IsDirectory)> files)
    {
        var storage = new List<IStorageItem>();
        // One deadline for the whole list. For example, with ten items and a mount that hangs on
        // the third, the first two are returned once the budget runs out.
        using var deadline = new CancellationTokenSource(MountTimeouts.Verdict);
        foreach (var (itemPath, isDirectory) in files)
        {
            if (deadline.IsCancellationRequested)
            {
                IxdalorLog.Warn(LogCategory,
                    $"Drag resolution gave up after {storage.Count}/{files.Count} item(s) — the mount is not answering.",
                    nameof(ResolveStorageItemsAsync));
                break;
            }
            try
            {
                IStorageItem item = isDirectory
                    ? await StorageFolder.GetFolderFromPathAsync(itemPath).AsTask(deadline.Token)
                    : await StorageFile.GetFileFromPathAsync(itemPath).AsTask(deadline.Token);
                storage.Add(item);
            }
            catch (OperationCanceledException) { break; }
            catch { /* an item that will not stat is left out */ }
        }
        return storage;
    }

    public static DropHover? UpdateDragOver(
        DragEventArgs e,
        UIElement container,
        string? currentFolderSri)
    {
        // The hover runs the same checks as the drop, so the caption never offers a drop that
        // would then be refused.
        if (TryResolveDrop(e, container, currentFolderSri, out var request, out var folder))
        {
            // Hover-time verb preview: Move by default, Copy where Ctrl is held.
            var copy = request.Verb == TransferVerb.Copy;
            e.AcceptedOperation = copy
                ? DataPackageOperation.Copy
                : DataPackageOperation.Move;
            if (e.DragUIOverride is not null)
            {
                e.DragUIOverride.Caption = copy ? "Copy" : "Move";
                e.DragUIOverride.IsCaptionVisible = true;
                e.DragUIOverride.IsGlyphVisible = true;
            }
            return new DropHover(folder);
        }

        // Setting None is what shows the drop as refused while hovering.
        e.AcceptedOperation = DataPackageOperation.None;
        return null;
    }

    public static bool TryReadPayload(DragEventArgs e, out IReadOnlyList<string> sources, out bool copy)
    {
        sources = Array.Empty<string>();
        // Copy is set before any early return, so callers get the modifier state even when there
        // is no payload.
        copy = e.Modifiers.HasFlag(DragDropModifiers.Control);
        if (!e.DataView.Properties.TryGetValue(SriFormat, out var value) ||
            value is not string text)
        {
            return false;
        }
        var sriList = text.Split('\n', StringSplitOptions.RemoveEmptyEntries);
        if (sriList.Length == 0)
        {
            return false;
        }
        sources = sriList;
        return true;
    }

    /// <summary>
    /// Resolves a drag event into a drop request: the dragged Sris, the target folder's
    /// Sri and the verb implied by the modifier state (Move default, Copy where Ctrl is
    /// held). Fails where the target is a proxy row, no target is known, the drag carries
    /// no Sris, or the drop would change nothing.
    /// </summary>
    public static bool TryResolveDrop(
        DragEventArgs e,
        UIElement container,
        string? currentFolderSri,
        out TransferDropRequest request)
    {
        return TryResolveDrop(e, container, currentFolderSri, out request, out _);
    }

    private static bool TryResolveDrop(
        DragEventArgs e,
        UIElement container,
        string? currentFolderSri,
        out TransferDropRequest request,
        out FolderEntry? folder)
    {
        request = null!;
        var target = ResolveDirectoryTarget(e, container);
        folder = target;
        // A proxy directory is never a target. The drop is refused instead of falling back to the
        // shown folder.
        if (target is { ProxyRole: not null })
        {
            return false;
        }

        // The hovered directory wins; only when none is under the pointer does the shown folder
        // become the target.
        var targetSri = target?.Sri ?? currentFolderSri;
        if (targetSri is null)
        {
            return false;
        }
        if (!e.DataView.Properties.TryGetValue(SriFormat, out var value) ||
            value is not string text)
        {
            return false;
        }
        var sources = text.Split('\n', StringSplitOptions.RemoveEmptyEntries);
        // IsNoOpDrop turns away drops that would change nothing, for example onto the folder the
        // rows already sit in.
        if (sources.Length == 0 || Sri.IsNoOpDrop(sources, targetSri))
        {
            return false;
        }
        // Ctrl held means Copy.
        var verb = e.Modifiers.HasFlag(DragDropModifiers.Control)
            ? TransferVerb.Copy
            : TransferVerb.Move;
        request = new TransferDropRequest(sources, targetSri, verb, ReadDragged(e, sources));
        return true;
    }

    // Looks at every element under the pointer, not just the topmost, and walks up
    // from each to the first element whose DataContext is a directory entry. Where
    // none is found, the event's original source is walked the same way.
    private static FolderEntry? ResolveDirectoryTarget(DragEventArgs e, UIElement container)
    {
        // A null argument gives the position in window coordinates, which is what
        // FindElementsInHostCoordinates expects.
        var position = e.GetPosition(null);
        // Elements that hit-test over the row's own content, such as text, would otherwise hide
        // the directory row below them.
        foreach (var element in VisualTreeHelper.FindElementsInHostCoordinates(position, container))
        {
            if (FindDirectoryEntry(element) is { } folder)
            {
                return folder;
            }
        }
        return FindDirectoryEntry(e.OriginalSource as DependencyObject);
    }

    private static FolderEntry? FindDirectoryEntry(DependencyObject? node)
    {
        while (node is not null)
        {
            // A row that is not a directory is walked past, so dropping on a file inside a
            // directory row targets that row.
            if (node is FrameworkElement element &&
                element.DataContext is FolderEntry folder && folder.IsDirectory)
            {
                return folder;
            }
            node = VisualTreeHelper.GetParent(node);
        }
        return null;
    }
}
